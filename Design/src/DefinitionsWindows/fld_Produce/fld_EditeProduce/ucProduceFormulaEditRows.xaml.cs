using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using Design.Classes;
using System.Windows.Input;



using System.Windows.Media.Animation;
using System.Data;
using System.Threading;
using Design.DefinitionsWindows.fld_Produce.fld_Forms;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using System.ComponentModel;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL;
using System.Windows.Controls.DataVisualization.Charting;
using SharedDLL.fld_ControlClass.classes;

namespace Design.DefinitionsWindows.fld_Produce.fld_EditeProduce
{
    /// <summary>
    /// Interaction logic for ucProduceFormulaEditRows.xaml
    /// </summary>
    public partial class ucProduceFormulaEditRows : UserControl
    {
        /// <summary>
        /// Set by setSum to true only when the total amounts of the two lists are equal; it is
        /// recomputed after the pickers and after cell edits on either grid.
        /// </summary>
        bool flsgsumzero = false;
        /// <summary>
        /// Rows for the consume side. Type-3 rows can sit in this list but are never shown, because
        /// the grid is bound to filtered, ordered copies. The elements are reference objects (the
        /// code uses them with 'as'), so edits made through such a copy change the rows held here.
        /// </summary>
        List<csProduceDetail> ListProductAndCustomer = new List<csProduceDetail>();
        /// <summary>
        /// Rows for the produce side. The produce grid is bound to this list itself, with no filter
        /// or sort, so a grid position is also an index into this list.
        /// </summary>
        List<csProduceDetail> ListPruduceall = new List<csProduceDetail>();
        public long MegdarKala = 1;
        /// <summary>
        /// Resolves a language key to text, falling back to the given string. The same resolved
        /// header texts are used later to tell which column an edit belongs to.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        string unit = "";
        /// <summary>
        /// Index of the last column, captured when Enter goes down in either grid. KeyUp compares
        /// the current column's display index with it to choose between moving to the next column
        /// and moving to the next row. Both grids write it, so it holds the value from whichever
        /// grid last saw Enter.
        /// </summary>
        int Entercolcount = 0;
        /// <summary>
        /// Row to jump to after Enter on the last column: the selected index plus one, taken at key
        /// down. Both grids share it, like Entercolcount.
        /// </summary>
        int selectConcumeRow = 0;
        public ucProduceFormulaEditRows()
        {
            // Must run first, because shortcutKey writes into text blocks that exist only once the
            // XAML has been loaded.
            InitializeComponent();
            // The tooltip is resolved through the language key, with the given text as fallback.
            this.ToolTip = Lang.ChangLanguage("Message.changeRowOfProduce", "فرم تبدیل ردیف های تولید");
            shortcutKey();
        }
        /// <summary>
        /// A new list of the consumed rows as the consume grid shows them: type-3 rows left out,
        /// ordered by type. Grid positions are matched against this list.
        /// </summary>
        private List<csProduceDetail> ConsumeRowsInGridOrder()
        {
            // OrderBy is a stable sort, so rows of the same type keep their list order, and rows
            // with a null type sort ahead of typed ones. Example: [A type 2, B null, C type 3, D
            // type 1] gives [B, D, A].
            return ListProductAndCustomer.Where(w => w.ProduceDetail_ProductAndCustomerType != 3 || w.ProduceDetail_ProductAndCustomerType == null).OrderBy(w => w.ProduceDetail_ProductAndCustomerType).ToList();
        }
        private void setSum()
        {
            try
            {
                // Both sums cover every row of both lists, including type-3 rows that the consume
                // grid leaves out. Example: consumed 400 + 600 and produced 1000 give 0, so the
                // flag is true; produced 900 leaves the flag false.
                if (ListProductAndCustomer.Sum(p => p.ProduceDetail_TotalAmountBed) - ListPruduceall.Sum(p => p.ProduceDetail_TotalAmountBed) == 0)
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

                // Rethrows unchanged, so an error such as a decimal overflow in Sum reaches the
                // caller.
                throw;
            }

        }
        /// <summary>
        /// Opens the product picker in mode 1 when the consume grid's '+' column header is clicked;
        /// other headers do nothing.
        /// </summary>
        private void columnHeader_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                
            
            DataGridColumnHeader columnHeader = sender as DataGridColumnHeader;
            if (columnHeader != null)
            {
                if (columnHeader.Content.ToString() == "+")
                {
                    // The picker returns its selection through this shared slot, so the slot is
                    // cleared first. A non-null value afterwards can only come from the dialog.
                    StaticVariable.mainWindows.ObjextAllSetting = null;

                    object objectObject = new object();

                    objectObject = ListProductAndCustomer;

                    // The current list goes to the main window before the dialog opens, and is
                    // also passed to the picker's constructor.
                    StaticVariable.mainWindows.ChangeObjectCintent(objectObject);
                    WinChooseProduct choos = new WinChooseProduct(1, "Choose",ListProductAndCustomer);
                    choos.ShowDialog();
                    if (StaticVariable.mainWindows.ObjextAllSetting != null)
                    {                       
                        // The result is filtered the same way as in ConsumeRowsInGridOrder. Only
                        // the grid is rebound here; ListProductAndCustomer keeps the reference it
                        // already had. If the slot holds something other than a
                        // List<csProduceDetail>, the cast gives null, Where throws, and the catch
                        // reports it.
                        List<csProduceDetail> AllGrid = (StaticVariable.mainWindows.ObjextAllSetting as List<csProduceDetail>).Where(w => w.ProduceDetail_ProductAndCustomerType != 3 || w.ProduceDetail_ProductAndCustomerType == null).ToList();
                        // Both branches rebind the grid. The count decides only whether the rows
                        // are ordered by type before binding.
                        if (AllGrid.Count>0)
                        {
                            grdListConsumeProduct.ItemsSource = AllGrid.OrderBy(p => p.ProduceDetail_ProductAndCustomerType);
                            grdListConsumeProduct.Items.Refresh();
                        }
                        else
                        {
                            grdListConsumeProduct.ItemsSource = AllGrid;
                            grdListConsumeProduct.Items.Refresh();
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
        /// Person column header: on '+', defers to customerSeta, which handles its own errors.
        /// </summary>
        private void columnHeaderPersons_Click(object sender, RoutedEventArgs e)
        {
            DataGridColumnHeader columnHeader = sender as DataGridColumnHeader;
            if (columnHeader != null)
            {
                if (columnHeader.Content.ToString() == "+")
                {
                    customerSeta();
                }
            }
        }
        /// <summary>
        /// Opens the person picker on the current list. A returned list replaces
        /// ListProductAndCustomer, and the consume grid is rebound to a filtered, type-ordered copy
        /// of it. Both the person header and the customer button use this.
        /// </summary>
        private void customerSeta()
        {
            try
            {
                StaticVariable.mainWindows.ObjextAllSetting = null;

                object objectObject = new object();

                objectObject = ListProductAndCustomer;
                WinChoosePersons choos = new WinChoosePersons(ListProductAndCustomer);
                choos.ShowDialog();
                csSettDevGrid GirdStting = new csSettDevGrid();
                // The dialog's size is saved through SaveGridSettingWindow with the key 111 once
                // the dialog has closed, whatever the user chose in it.
                GirdStting.SaveGridSettingWindow(Convert.ToInt32(choos.Width), Convert.ToInt32(choos.Height), 111);
                if (StaticVariable.mainWindows.ObjextAllSetting != null)
                {
                    // The returned list replaces the field as a whole, so rows missing from it are
                    // dropped from the consume side.
                    ListProductAndCustomer =StaticVariable.mainWindows.ObjextAllSetting as List<csProduceDetail>;
                    List<csProduceDetail> AllGrid = ListProductAndCustomer.Where(w => w.ProduceDetail_ProductAndCustomerType != 3 || w.ProduceDetail_ProductAndCustomerType == null).ToList();
                    if (AllGrid.Count > 0)
                    {
                        grdListConsumeProduct.ItemsSource = AllGrid.OrderBy(p => p.ProduceDetail_ProductAndCustomerType);
                        grdListConsumeProduct.Items.Refresh();
                    }
                    else
                    {
                        grdListConsumeProduct.ItemsSource = AllGrid;
                        grdListConsumeProduct.Items.Refresh();
                    }
                }
            }
            catch(Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Produce grid header: on '+', opens the picker in mode 3 over ListPruduceall. The result
        /// replaces the list and is bound to the grid without filtering or sorting.
        /// </summary>
        private void columnHeaderProduce_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                
            
            DataGridColumnHeader columnHeader = sender as DataGridColumnHeader;
            if (columnHeader != null)
            {
                if (columnHeader.Content.ToString() == "+")
                {
                    WinChooseProduct choos = new WinChooseProduct(3, "Produce",ListPruduceall);
                    // The slot is cleared after the dialog is built and before it is shown, so
                    // only a value set while it is open is read below.
                    StaticVariable.mainWindows.ObjextAllSetting = null;
                    choos.ShowDialog();
                    if (StaticVariable.mainWindows.ObjextAllSetting != null)
                    {
                        
                        List<csProduceDetail> AllGrid = (StaticVariable.mainWindows.ObjextAllSetting as List<csProduceDetail>).ToList();
                        // The field is reassigned here, so gtgloadfp below rebinds the grid to the
                        // new rows.
                        ListPruduceall = AllGrid;
                        if (AllGrid.Count>0)
                        {                           
                            grdListProduceProduct.ItemsSource = AllGrid;
                            grdListProduceProduct.Items.Refresh();
                        }
                        else
                        {
                            grdListProduceProduct.ItemsSource = AllGrid;
                            grdListProduceProduct.Items.Refresh();
                        }
                    }
                }
            }
            // These steps run for any click on a produce header, not just '+'. They clear the
            // slot, rebind the grid, start editing at the first visible column from index 3, and
            // recompute the balance flag.
            StaticVariable.mainWindows.ObjextAllSetting = null;
            gtgloadfp();
            setSum();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }



        /// <summary>
        /// Opens the product picker in mode 1, with its grid preloaded. A returned list replaces
        /// ListProductAndCustomer, and the consume grid is rebound.
        /// </summary>
        private void btnProductChoose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WinChooseProduct choos = new WinChooseProduct(1, "Choose",ListProductAndCustomer);

                
                StaticVariable.mainWindows.ObjextAllSetting = null;

                object objectObject = new object();

                objectObject = ListProductAndCustomer;

                StaticVariable.mainWindows.ChangeObjectCintent(objectObject);
                // Only type-1 rows are preloaded into the picker's grid, while the full list still
                // goes to its constructor.
                choos.grdListConsumeProduct.ItemsSource = ListProductAndCustomer.Where(w => w.ProduceDetail_ProductAndCustomerType == 1 && w.ProduceDetail_ProductAndCustomerType != null);
                choos.ShowDialog();
                if (StaticVariable.mainWindows.ObjextAllSetting != null)
                {
                    List<csProduceDetail> ncc = StaticVariable.mainWindows.ObjextAllSetting as List<csProduceDetail>;
                    if (ncc.Count>0)
                    {
                        // Both branches replace the list. Setting ItemsSource to null first makes
                        // the grid take up the new sequence even if it is the same object.
                        ListProductAndCustomer = ncc;
                        grdListConsumeProduct.ItemsSource = null;
                        grdListConsumeProduct.ItemsSource = ncc.OrderBy(p => p.ProduceDetail_ProductAndCustomerType);
                    }
                    else
                    {
                        ListProductAndCustomer = ncc;
                        grdListConsumeProduct.ItemsSource = null;
                        grdListConsumeProduct.ItemsSource = ncc;
                    }
                    
                }
                // Clearing the slot matters: unit_Closing parses whatever is left in it as a
                // number, and a list left there would make that parse throw. gtgloadf then rebinds
                // the grid and starts editing, and setSum recomputes the flag.
                StaticVariable.mainWindows.ObjextAllSetting = null;
                gtgloadf();
                setSum();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }

        }

        /// <summary>
        /// Runs the person picker, then rebinds and focuses the consume grid and recomputes the
        /// balance. setSum is called outside any try block here.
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

        /// <summary>
        /// Opens the combo box's drop-down as soon as the control has loaded.
        /// </summary>
        private void cmbStorage_Loaded_1(object sender, RoutedEventArgs e)
        {
            ComboBox s = sender as ComboBox;
            s.IsDropDownOpen = true;
        }

        /// <summary>
        /// Writes the chosen store's id and name into the consume row at the grid's selected index.
        /// </summary>
        private void lsvStore_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                
            
            if ((sender as ListView).SelectedIndex > -1)
            {
                // Positions in this copy match the grid rows because the grid uses the same filter
                // and order, and the elements are the shared row objects, so the assignment
                // changes rows in ListProductAndCustomer. Example: [A type 2, B type 1, C type 3]
                // gives [B, A], and SelectedIndex 1 writes to A.
                List<csProduceDetail> material = ConsumeRowsInGridOrder();

                for (int i = 0; i < material.Count; i++)
                {
                    if (grdListConsumeProduct.SelectedIndex == i)
                    {
                        // The selected item must be a StoreProduct. Otherwise the cast is null,
                        // reading StoreID throws, and the catch reports it.
                        material[i].ProduceDetail_StoreID = (((sender as ListView).SelectedItem as csProduceDetail.StoreProduct).StoreID);
                        material[i].ProduceDetail_StoreName = ((sender as ListView).SelectedItem as csProduceDetail.StoreProduct).StoreName;
                    }
                }
            }
            }
            catch(Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Focuses the store list and selects its first entry if there is one. Selecting raises
        /// SelectionChanged, so the first store is written to the row as soon as the list appears.
        /// </summary>
        private void lsvStore_Loaded_1(object sender, RoutedEventArgs e)
        {
            (sender as ListView).Focus();
            if ((sender as ListView).Items.Count > 0)
                (sender as ListView).SelectedIndex = 0;
        }






        /// <summary>
        /// Applies two rules when a consume cell starts editing. On type-2 rows, every column
        /// except the total passes the edit on to the next column. On other rows, the unit column
        /// opens the unit dialog when the product has at least two units; otherwise focus moves on
        /// to the next visible column.
        /// </summary>
        private void grdListConsumeProduct_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                
            
            if (grdListConsumeProduct.SelectedItem != null)
            {
                if ((grdListConsumeProduct.SelectedItem as csProduceDetail).ProduceDetail_ProductAndCustomerType == 2 && (grdListConsumeProduct.SelectedItem as csProduceDetail).ProduceDetail_ProductAndCustomerType != null)
                {
                    // The total column is recognised by its resolved header text; on a type-2 row
                    // the edit goes ahead there with no redirection.
                    if (e.Column.Header.ToString() == Lang.ChangLanguage("General.AmountAll", "مبلغ کل"))
                    {
                        return;
                    }
                    // The move is queued with BeginInvoke, so it runs after the grid has finished
                    // starting the current edit. It then makes the next column by display order
                    // current and begins editing there, so a type-2 row keeps stepping right until
                    // it reaches the total column.
                    if (grdListConsumeProduct.CurrentCell.Column.DisplayIndex < grdListConsumeProduct.Columns.Count)
                    {
                        int colindext = grdListConsumeProduct.CurrentCell.Column.DisplayIndex + 1;
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns.Where(w => w.DisplayIndex == colindext).FirstOrDefault());
                            grdListConsumeProduct.Focus();
                            grdListConsumeProduct.BeginEdit();
                        }));
                    }
                    else
                    {
                        // On the last row the edit is committed. Otherwise selection moves to the
                        // row remembered at Enter, and editing restarts in column 3.
                        if (grdListConsumeProduct.Items.Count == grdListConsumeProduct.SelectedIndex + 1)
                        {
                            grdListConsumeProduct.CommitEdit();
                        }
                        else
                        {
                            this.Dispatcher.BeginInvoke(new Action(() =>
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
            // Covers rows of any type except 2, including rows whose type is null, since null
            // compares unequal to 2.
            if (grdListConsumeProduct.SelectedItem != null && (grdListConsumeProduct.SelectedItem as csProduceDetail).ProduceDetail_ProductAndCustomerType != 2)
            {
                // The header is matched against literal text rather than through Lang. This text
                // is the same one the produce grid gives as fallback for General.ProductUnit, so
                // it matches only when the resolved header equals that text.
                if (e.Column.Header.ToString() == "واحد کالا")
                {
                    if (grdListConsumeProduct.SelectedItem != null)
                    {
                        // True when at least two of unit1, unit2 and unit3 are non-zero; the
                        // fourth clause is already covered by the first. Example: unit1 = 1, unit2
                        // = 0, unit3 = 12 opens the dialog; a row with only unit1 set does not.
                        if ((e.Row.Item as csProduceDetail).unit1 != 0 && (e.Row.Item as csProduceDetail).unit2 != 0 ||
                            (e.Row.Item as csProduceDetail).unit1 != 0 && (e.Row.Item as csProduceDetail).unit3 != 0 ||
                            (e.Row.Item as csProduceDetail).unit2 != 0 && (e.Row.Item as csProduceDetail).unit3 != 0 ||
                            (e.Row.Item as csProduceDetail).unit1 != 0 && (e.Row.Item as csProduceDetail).unit2 != 0 && (e.Row.Item as csProduceDetail).unit3 != 0)
                        {
                            // ShowDialog blocks until the window closes. Its result arrives in
                            // ObjextAllSetting and is read by unit_Closing while the window is
                            // closing.
                            WinUnitProductxaml unit = new WinUnitProductxaml((e.Row.Item as csProduceDetail), 2);
                            unit.Closing += unit_Closing;
                            unit.ShowDialog();
                        }
                        else
                        {
                            // Display index 21 is treated as the end of the row: focus goes back
                            // to column 0 without starting an edit.
                            if (grdListConsumeProduct.CurrentCell.Column.DisplayIndex == 21)
                            {
                                this.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns[0]);
                                    grdListConsumeProduct.Focus();
                                }));
                            }
                            else
                            {
                                // Walks right past collapsed columns, stopping at the
                                // second-to-last column at the latest. Columns are indexed by
                                // collection position here, but the target is found by
                                // DisplayIndex, so this holds only while display order matches
                                // declaration order. Example: current 5 with columns 6 and 7
                                // collapsed gives 8.
                                int colindext = grdListConsumeProduct.CurrentCell.Column.DisplayIndex + 1;
                                while (colindext < grdListConsumeProduct.Columns.Count - 1 && grdListConsumeProduct.Columns[colindext].Visibility == System.Windows.Visibility.Collapsed)
                                {
                                    colindext++;
                                }
                                // If the walk lands on 21 and that column is collapsed, focus
                                // wraps to column 0 without editing.
                                if (colindext == 21 && grdListConsumeProduct.Columns[colindext].Visibility == System.Windows.Visibility.Collapsed)
                                {
                                    this.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns[0]);
                                        grdListConsumeProduct.Focus();
                                    }));
                                }
                                else
                                {
                                    this.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns.Where(w => w.DisplayIndex == colindext).FirstOrDefault());
                                        grdListConsumeProduct.Focus();
                                        grdListConsumeProduct.BeginEdit();
                                    }));
                                }
                            }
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
        /// Runs while the unit dialog closes. It applies the quantity left in the shared slot to
        /// the selected consume row, recomputes that row's total, rebinds the grid and moves to the
        /// next visible column.
        /// </summary>
        void unit_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
             try
            {
            // The selection is clamped to 0 so something can be restored after rebinding. The loop
            // below still compares with the raw SelectedIndex, so with no selection no row
            // changes.
            int m_select = grdListConsumeProduct.SelectedIndex;
            if (m_select < 0)
            {
                m_select = 0;
            }

            // The slot is read as text and parsed, and null counts as 0. Text that is not a whole
            // number makes Parse throw, and the catch reports it with the row unchanged. The slot
            // is cleared straight away so the next reader finds null.
            long num = long.Parse(StaticVariable.mainWindows.ObjextAllSetting != null ? StaticVariable.mainWindows.ObjextAllSetting.ToString() : "0");
            StaticVariable.mainWindows.ObjextAllSetting = null;
            List<csProduceDetail> material = ConsumeRowsInGridOrder();
            for (int i = 0; i < material.Count; i++)
            {
                if (grdListConsumeProduct.SelectedIndex == i)
                {
                    // Only a parsed value above 1 replaces the count; 0 and 1 keep the existing
                    // count. Example: 12 with fee 500 gives count 12 and total 6000. With 1, the
                    // total is recomputed from the old count and fee.
                    material[i].ProduceDetail_Count = num > 1 ? (decimal)num : material[i].ProduceDetail_Count;
                    material[i].ProduceDetail_TotalAmountBed = material[i].ProduceDetail_Count * material[i].ProduceDetail_Fee;
                    num = 0;
                }
            }
            grdListConsumeProduct.ItemsSource = null;
            // Ordering again leaves the sequence unchanged, because the copy is already in type
            // order and OrderBy is stable, so grid positions stay the same.
            grdListConsumeProduct.ItemsSource = material.OrderBy(w => w.ProduceDetail_ProductAndCustomerType);
            grdListConsumeProduct.SelectedIndex = m_select;
            // The navigation that follows matches BeginningEdit, except that the walk's end check
            // compares with 23 here.
            if (grdListConsumeProduct.CurrentCell.Column.DisplayIndex == 21)
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns[0]);
                    grdListConsumeProduct.Focus();
                }));
            }
            else
            {
                int columnvisability = grdListConsumeProduct.CurrentCell.Column.DisplayIndex + 1;
                while (columnvisability < grdListConsumeProduct.Columns.Count - 1 && grdListConsumeProduct.Columns[columnvisability].Visibility == System.Windows.Visibility.Collapsed)
                {
                    columnvisability++;
                }
                if (columnvisability == 23 && grdListConsumeProduct.Columns[columnvisability].Visibility == System.Windows.Visibility.Collapsed)
                {
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns[0]);
                        grdListConsumeProduct.Focus();
                    }));
                }
                else
                {
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns.Where(w => w.DisplayIndex == columnvisability).FirstOrDefault());
                        grdListConsumeProduct.Focus();
                        grdListConsumeProduct.BeginEdit();
                    }));
                }
                // The selection is applied again after the move is queued. The queued action reads
                // SelectedItem only when it runs, so it acts on this row.
                grdListConsumeProduct.SelectedIndex = m_select;
            }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// After a consume cell edit, recomputes derived values of the selected row according to
        /// the column edited: fee, total or value. It then rebinds, restores the selection and
        /// recomputes the balance flag.
        /// </summary>
        private void grdListConsumeProduct_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                 
            int m_selecIndex =grdListConsumeProduct.SelectedIndex;
            // A copy in grid order, holding the same row objects, so index i matches grid row i.
            List<csProduceDetail> material = ConsumeRowsInGridOrder();
            if (e.Column.Header.ToString() == Lang.ChangLanguage("General.FeeAmount", "مبلغ فی"))
            {

                for (int i = 0; i < material.Count; i++)
                {
                    if (grdListConsumeProduct.SelectedIndex == i)
                    {
                        // For product code 999123, count becomes fee × 100 ÷ the sum of the grid's
                        // totals, rounded to four places, and the total becomes the negated fee.
                        if (material[i].ProduceDetail_ProductAndCustomerCode == 999123)
                        {
                            decimal tfee = new decimal();
                            // The row's own total is zeroed before summing so it does not count
                            // itself. Example: other totals 2000 and fee 150 give count 7.5 and
                            // total −150. If the rest sums to 0, the division throws, the catch
                            // reports it, and the row keeps total 0.
                            material[i].ProduceDetail_TotalAmountBed = 0;
                            // The sum runs over grid.Items, the rows as shown, so type-3 rows are
                            // not included.
                            foreach (csProduceDetail item in grdListConsumeProduct.Items)
                            {
                                tfee = tfee + item.ProduceDetail_TotalAmountBed;
                            }

                            material[i].ProduceDetail_Count = Math.Round(material[i].ProduceDetail_Fee * 100 / tfee, 4);
                            material[i].ProduceDetail_TotalAmountBed = -material[i].ProduceDetail_Fee;
                        }
                        else if (material[i].ProduceDetail_ProductAndCustomerCode == 999140 || material[i].ProduceDetail_ProductAndCustomerCode == 999141)
                        {
                            decimal tfee = new decimal();
                            material[i].ProduceDetail_TotalAmountBed = 0;
                            foreach (csProduceDetail item in grdListConsumeProduct.Items)
                            {
                                tfee = tfee + item.ProduceDetail_TotalAmountBed;
                            }

                            material[i].ProduceDetail_Count = Math.Round(material[i].ProduceDetail_Fee * 100 / tfee, 4);
                            material[i].ProduceDetail_TotalAmountBed = material[i].ProduceDetail_Fee;
                        }
                        else
                        {
                            // Any other row gets total = count × fee; for example, 4 × 250 gives
                            // 1000.
                            decimal resulttest = (material[i].ProduceDetail_Count * material[i].ProduceDetail_Fee);

                            material[i].ProduceDetail_TotalAmountBed = (material[i].ProduceDetail_Count * material[i].ProduceDetail_Fee);
                        }

                    }
                }
                // Rebinding through null makes the grid show the recomputed values, bound to this
                // type-ordered copy.
                grdListConsumeProduct.ItemsSource = null;
                grdListConsumeProduct.ItemsSource = material;
               
            }
            else if (e.Column.Header.ToString() == Lang.ChangLanguage("General.AmountAll", "مبلغ کل"))
            {

                // The total column derives fee back as total ÷ count; a row with count 0 keeps its
                // fee. Example: 900 ÷ 3 gives 300.
                for (int i = 0; i < material.Count; i++)
                {
                    if (grdListConsumeProduct.SelectedIndex == i && material[i].ProduceDetail_Count!=0)
                    {
                        material[i].ProduceDetail_Fee = (material[i].ProduceDetail_TotalAmountBed / material[i].ProduceDetail_Count);
                        decimal resulttest = (material[i].ProduceDetail_Fee * material[i].ProduceDetail_Count);
                    }
                }
                grdListConsumeProduct.ItemsSource = null;
                grdListConsumeProduct.ItemsSource = material;
                
            }
            else if (e.Column.Header.ToString() == Lang.ChangLanguage("General.Value", "مقدار"))
            {

                // The value column derives fee from count as a percentage of the other rows'
                // totals for the special codes. Example: count 5 with rest 4000 gives fee 200, and
                // total −200 for 999123 or 200 for 999140/999141. For other rows the total is not
                // recomputed here.
                for (int i = 0; i < material.Count; i++)
                {
                    if (grdListConsumeProduct.SelectedIndex == i)
                    {
                        if (material[i].ProduceDetail_ProductAndCustomerCode == 999123)
                        {
                            decimal tfee = new decimal();
                            material[i].ProduceDetail_TotalAmountBed = 0;
                            foreach (csProduceDetail item in grdListConsumeProduct.Items)
                            {
                                tfee = tfee + item.ProduceDetail_TotalAmountBed;
                            }
                            material[i].ProduceDetail_Fee = (material[i].ProduceDetail_Count * tfee / 100);
                            material[i].ProduceDetail_TotalAmountBed = -material[i].ProduceDetail_Fee;
                        }
                        else if (material[i].ProduceDetail_ProductAndCustomerCode == 999140 || material[i].ProduceDetail_ProductAndCustomerCode == 999141)
                        {
                            decimal tfee = new decimal();
                            material[i].ProduceDetail_TotalAmountBed = 0;
                            foreach (csProduceDetail item in grdListConsumeProduct.Items)
                            {
                                tfee = tfee + item.ProduceDetail_TotalAmountBed;
                            }
                            material[i].ProduceDetail_Fee = (material[i].ProduceDetail_Count * tfee / 100);
                            material[i].ProduceDetail_TotalAmountBed = material[i].ProduceDetail_Fee;
                        }
                        else
                        {
                            decimal resulttest = (material[i].ProduceDetail_Count * material[i].ProduceDetail_Fee);
                        }

                    }
                }
                grdListConsumeProduct.ItemsSource = null;
                grdListConsumeProduct.ItemsSource = material;
            }
            // Rebinding resets selection, so focus and the saved index are put back. setSum then
            // recomputes the flag from both full lists.
            grdListConsumeProduct.Focus();
            grdListConsumeProduct.SelectedIndex = m_selecIndex;
            setSum();
            }
            catch(Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Handles keys before the grid's own key handling runs.
        /// </summary>
        private void grdListConsumeProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter records the next row and the last column index, then marks the key handled
                // so the grid's default Enter movement does not run. KeyUp does the actual move.
                selectConcumeRow = grdListConsumeProduct.SelectedIndex + 1;
                Entercolcount = grdListConsumeProduct.Columns.Count - 1;
                e.Handled = true;

            }
            else if (e.Key == Key.Add)
            {
                // Numpad plus in the fee column's edit box multiplies the fee by 1000 and writes
                // it back into the box. Marking the key handled keeps '+' from being typed.
                // Example: 25 becomes 25000.
                if (grdListConsumeProduct.CurrentCell.Column == colFee && grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) is TextBox)
                {
                    (grdListConsumeProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_Fee = (grdListConsumeProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_Fee * 1000;
                    (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).ToString().Length;
                    (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).Text = (grdListConsumeProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_Fee.ToString();
                    (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).ToString().Length;
                    // Stops the key from reaching the text box.
                    e.Handled = true;
                }
                else if (grdListConsumeProduct.CurrentCell.Column == colTotalAmount)
                {
                    (grdListConsumeProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBed = (grdListConsumeProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBed * 1000;
                    (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).ToString().Length;
                    (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).Text = (grdListConsumeProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBed.ToString();
                    (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).ToString().Length;
                    // The total column gets the same ×1000 step, applied to the row's total
                    // amount.
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Rebinds the consume grid to a type-filtered, type-ordered copy of the list and opens an edit on the first visible
        /// column from index 3, which is the count column in the layout here.
        /// </summary>
        private void gtgloadf()
        {
            try
            {
                // The current selection is saved and clamped to 0 before rebinding clears it.
                int count = grdListConsumeProduct.SelectedIndex;
                if (count < 0)
                {
                    count = 0;
                }
                List<csProduceDetail> selecitem = ConsumeRowsInGridOrder();
                grdListConsumeProduct.ItemsSource = null;
                grdListConsumeProduct.ItemsSource = selecitem;
                // The first row is selected so the queued move has an item. The saved row is put
                // back only in the else branch; when the walk ends on a collapsed column 23, the
                // first row stays selected and column 0 gets focus without an edit.
                grdListConsumeProduct.SelectedIndex = 0;
                // The walk starts at index 3 and skips collapsed columns. Example: if 3 and 4 are
                // collapsed, editing starts at 5.
                int columnvisability = 3;
                while (columnvisability < grdListConsumeProduct.Columns.Count - 1 && grdListConsumeProduct.Columns[columnvisability].Visibility == System.Windows.Visibility.Collapsed)
                {
                    columnvisability++;
                }
                if (columnvisability == 23 && grdListConsumeProduct.Columns[columnvisability].Visibility == System.Windows.Visibility.Collapsed)
                {
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns[0]);
                        grdListConsumeProduct.Focus();
                    }));
                }
                else
                {
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns.Where(w => w.DisplayIndex == columnvisability).FirstOrDefault());
                        grdListConsumeProduct.Focus();
                        grdListConsumeProduct.BeginEdit();
                    }));
                    grdListConsumeProduct.SelectedIndex = count;
                }
            }
            catch(Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
           
        }

        /// <summary>
        /// Handles Enter navigation, arrow keys that move one display column, and Delete that
        /// removes a row in the consume grid.
        /// </summary>
        private void grdListConsumeProduct_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // At the last column, Enter commits on the last row; otherwise it goes to the
                    // remembered row at column 3. Example: with 4 rows, Enter on the last column
                    // of row 1 moves to row 2, since selectConcumeRow was set to 2 at key down.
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
                                grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns[3]);
                                grdListConsumeProduct.Focus();
                                grdListConsumeProduct.BeginEdit();
                            }));
                        }
                    }
                    else
                    {
                        // On any other column, focus moves to the next visible column; the end
                        // check here compares with 21.
                        int columnvisability = grdListConsumeProduct.CurrentCell.Column.DisplayIndex + 1;
                        while (columnvisability < grdListConsumeProduct.Columns.Count - 1 && grdListConsumeProduct.Columns[columnvisability].Visibility == System.Windows.Visibility.Collapsed)
                        {
                            columnvisability++;
                        }
                        if (columnvisability == 21 && grdListConsumeProduct.Columns[columnvisability].Visibility == System.Windows.Visibility.Collapsed)
                        {
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns[0]);
                                grdListConsumeProduct.Focus();
                            }));
                        }
                        else
                        {
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns.Where(w => w.DisplayIndex == columnvisability).FirstOrDefault());
                                grdListConsumeProduct.Focus();
                                grdListConsumeProduct.BeginEdit();
                            }));
                        }
                    }
                }

                else if (e.Key == Key.Right && grdListConsumeProduct.CurrentCell.Column.DisplayIndex > 0)
                {
                    int DisplayIndexnew = grdListConsumeProduct.CurrentCell.Column.DisplayIndex - 1;

                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdListConsumeProduct.Focus();
                        grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.CurrentItem, grdListConsumeProduct.Columns.Where(w => w.DisplayIndex == DisplayIndexnew).FirstOrDefault());
                        grdListConsumeProduct.BeginEdit();
                    }));
                }
                else if (e.Key == Key.Left && grdListConsumeProduct.CurrentCell.Column.DisplayIndex < grdListConsumeProduct.Columns.Count - 1)
                {
                    int DisplayIndexnew = grdListConsumeProduct.CurrentCell.Column.DisplayIndex + 1;

                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdListConsumeProduct.Focus();
                        grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.CurrentItem, grdListConsumeProduct.Columns.Where(w => w.DisplayIndex == DisplayIndexnew).FirstOrDefault());
                        grdListConsumeProduct.BeginEdit();
                    }));
                }
                else if (e.Key == Key.Delete && !(e.OriginalSource is TextBox))
                {
                    csProduceDetail deletitem = grdListConsumeProduct.SelectedItem as csProduceDetail;
                    ListProductAndCustomer.Remove(deletitem);
                    grdListConsumeProduct.ItemsSource = null;
                    // The grid is rebound to the same filtered, type-ordered view that
                    // ConsumeRowsInGridOrder gives.
                    grdListConsumeProduct.ItemsSource = ListProductAndCustomer.Where(w => w.ProduceDetail_ProductAndCustomerType != 3 || w.ProduceDetail_ProductAndCustomerType == null).ToList().OrderBy(w => w.ProduceDetail_ProductAndCustomerType);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Writes the chosen store's id and name into the produce row at the grid's selected index.
        /// The grid is bound to this very list, so the index lines up. There is no try block here.
        /// </summary>
        private void lsvStorep_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            if ((sender as ListView).SelectedIndex > -1)
            {
                List<csProduceDetail> material = ListPruduceall;

                for (int i = 0; i < material.Count; i++)
                {
                    if (grdListProduceProduct.SelectedIndex == i)
                    {
                        material[i].ProduceDetail_StoreID = (((sender as ListView).SelectedItem as csProduceDetail.StoreProduct).StoreID);
                        material[i].ProduceDetail_StoreName = ((sender as ListView).SelectedItem as csProduceDetail.StoreProduct).StoreName;
                    }
                }
            }
        }

        /// <summary>
        /// Focuses the store list and selects its first entry; the resulting SelectionChanged
        /// writes that store into the row.
        /// </summary>
        private void lsvStorep_Loaded_1(object sender, RoutedEventArgs e)
        {
            (sender as ListView).Focus();
            if ((sender as ListView).Items.Count > 0)
                (sender as ListView).SelectedIndex = 0;
        }















        /// <summary>
        /// Has only the unit rule, and applies it to rows of every type. The unit column is found
        /// through the resolved General.ProductUnit header.
        /// </summary>
        private void grdListProduceProduct_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                
            
            if (e.Column.Header.ToString() == Lang.ChangLanguage("General.ProductUnit", "واحد کالا"))
            {
                if (grdListProduceProduct.SelectedItem != null)
                {
                    // Opens the unit dialog when at least two of the three units are non-zero, as
                    // in the consume grid.
                    if ((e.Row.Item as csProduceDetail).unit1 != 0 && (e.Row.Item as csProduceDetail).unit2 != 0 ||
                        (e.Row.Item as csProduceDetail).unit1 != 0 && (e.Row.Item as csProduceDetail).unit3 != 0 ||
                        (e.Row.Item as csProduceDetail).unit2 != 0 && (e.Row.Item as csProduceDetail).unit3 != 0 ||
                        (e.Row.Item as csProduceDetail).unit1 != 0 && (e.Row.Item as csProduceDetail).unit2 != 0 && (e.Row.Item as csProduceDetail).unit3 != 0)
                    {
                        // The quantity comes back through the shared slot and is applied by
                        // unit_Closingp.
                        WinUnitProductxaml unit = new WinUnitProductxaml((e.Row.Item as csProduceDetail), 2);
                        unit.Closing += unit_Closingp;
                        unit.ShowDialog();
                    }
                    else
                    {
                        // Display index 21 ends the row, and focus returns to column 0 without an
                        // edit.
                        if (grdListProduceProduct.CurrentCell.Column.DisplayIndex == 21)
                        {
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[0]);
                                grdListProduceProduct.Focus();
                            }));
                        }
                        else
                        {
                            // Walks past collapsed columns to the next visible one, wrapping to
                            // column 0 if it stops on a collapsed column 21.
                            int columnvisability = grdListProduceProduct.CurrentCell.Column.DisplayIndex + 1;
                            while (columnvisability < grdListProduceProduct.Columns.Count - 1 && grdListProduceProduct.Columns[columnvisability].Visibility == System.Windows.Visibility.Collapsed)
                            {
                                columnvisability++;
                            }
                            if (columnvisability == 21 && grdListProduceProduct.Columns[columnvisability].Visibility == System.Windows.Visibility.Collapsed)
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
                                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == columnvisability).FirstOrDefault());
                                    grdListProduceProduct.Focus();
                                    grdListProduceProduct.BeginEdit();
                                }));
                            }
                        }
                    }
                }
            }
            }
            catch(Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Applies the unit dialog's quantity to the selected produce row, as unit_Closing does,
        /// but on ListPruduceall and without clamping the selection. With index −1 no row matches,
        /// and −1 is restored.
        /// </summary>
        void unit_Closingp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
            int m_select = grdListProduceProduct.SelectedIndex;
            // A null slot counts as 0, and text that is not a whole number throws, which the catch
            // reports. The slot is then cleared.
            long num = long.Parse(StaticVariable.mainWindows.ObjextAllSetting != null ? StaticVariable.mainWindows.ObjextAllSetting.ToString() : "0");

            StaticVariable.mainWindows.ObjextAllSetting = null;
            List<csProduceDetail> material = ListPruduceall;
            for (int i = 0; i < material.Count; i++)
            {
                if (grdListProduceProduct.SelectedIndex == i)
                {
                    // A value above 1 replaces the count, and the total is recomputed as count ×
                    // fee.
                    material[i].ProduceDetail_Count = num > 1 ? (decimal)num : material[i].ProduceDetail_Count;
                    material[i].ProduceDetail_TotalAmountBed = material[i].ProduceDetail_Count * material[i].ProduceDetail_Fee;
                    num = 0;
                }
            }
            grdListProduceProduct.ItemsSource = null;
            // Bound to the list itself, with no reordering.
            grdListProduceProduct.ItemsSource = material;
            grdListProduceProduct.SelectedIndex = m_select;
            // At display index 21, focus is sent back to the first column.
            if (grdListProduceProduct.CurrentCell.Column.DisplayIndex == 21)
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListConsumeProduct.Columns[0]);
                    grdListProduceProduct.Focus();
                }));
            }
            else
            {
                // The walk's end check compares with 23, as in unit_Closing.
                int columnvisability = grdListProduceProduct.CurrentCell.Column.DisplayIndex + 1;
                while (columnvisability < grdListProduceProduct.Columns.Count - 1 && grdListProduceProduct.Columns[columnvisability].Visibility == System.Windows.Visibility.Collapsed)
                {
                    columnvisability++;
                }
                if (columnvisability == 23 && grdListProduceProduct.Columns[columnvisability].Visibility == System.Windows.Visibility.Collapsed)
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
                        grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == columnvisability).FirstOrDefault());
                        grdListProduceProduct.Focus();
                        grdListProduceProduct.BeginEdit();
                    }));
                }
                grdListProduceProduct.SelectedIndex = m_select;
            }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same fee, total and value arithmetic as the consume grid, applied to ListPruduceall. The
        /// percentage sums run over the produce grid's rows.
        /// </summary>
        private void grdListProduceProduct_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            
            try
            {
                
            
            int m_selecIndex = grdListProduceProduct.SelectedIndex;
            // The field itself, not a copy, so changes land directly in ListPruduceall.
            List<csProduceDetail> material = ListPruduceall;
            if (e.Column.Header.ToString() == Lang.ChangLanguage("General.FeeAmount", "مبلغ فی"))
            {

                for (int i = 0; i < material.Count; i++)
                {
                    if (grdListProduceProduct.SelectedIndex == i)
                    {
                        // Code 999123: count = fee × 100 ÷ the sum of the other produce rows'
                        // totals, rounded to four places, and total = −fee. A zero sum throws, and
                        // the catch reports it.
                        if (material[i].ProduceDetail_ProductAndCustomerCode == 999123)
                        {
                            decimal tfee = new decimal();
                            material[i].ProduceDetail_TotalAmountBed = 0;
                            foreach (csProduceDetail item in grdListProduceProduct.Items)
                            {
                                tfee = tfee + item.ProduceDetail_TotalAmountBed;
                            }

                            material[i].ProduceDetail_Count = Math.Round(material[i].ProduceDetail_Fee * 100 / tfee, 4);
                            material[i].ProduceDetail_TotalAmountBed = -material[i].ProduceDetail_Fee;
                        }
                        else if (material[i].ProduceDetail_ProductAndCustomerCode == 999140 || material[i].ProduceDetail_ProductAndCustomerCode == 999141)
                        {
                            decimal tfee = new decimal();
                            material[i].ProduceDetail_TotalAmountBed = 0;
                            foreach (csProduceDetail item in grdListProduceProduct.Items)
                            {
                                tfee = tfee + item.ProduceDetail_TotalAmountBed;
                            }

                            material[i].ProduceDetail_Count = Math.Round(material[i].ProduceDetail_Fee * 100 / tfee, 4);
                            material[i].ProduceDetail_TotalAmountBed = material[i].ProduceDetail_Fee;
                        }
                        else
                        {
                            // Other rows: total = count × fee.
                            decimal resulttest = (material[i].ProduceDetail_Count * material[i].ProduceDetail_Fee);

                            material[i].ProduceDetail_TotalAmountBed = (material[i].ProduceDetail_Count * material[i].ProduceDetail_Fee);
                        }

                    }
                }
                grdListProduceProduct.ItemsSource = null;
                grdListProduceProduct.ItemsSource =material;

            }
            else if (e.Column.Header.ToString() == Lang.ChangLanguage("General.AmountAll", "مبلغ کل"))
            {

                // fee = total ÷ count when count is not zero.
                for (int i = 0; i < material.Count; i++)
                {
                    if (grdListProduceProduct.SelectedIndex == i && material[i].ProduceDetail_Count != 0)
                    {
                        material[i].ProduceDetail_Fee = (material[i].ProduceDetail_TotalAmountBed / material[i].ProduceDetail_Count);
                        decimal resulttest = (material[i].ProduceDetail_Fee * material[i].ProduceDetail_Count);
                    }
                }
                grdListProduceProduct.ItemsSource = null;
                grdListProduceProduct.ItemsSource = material;

            }
            else if (e.Column.Header.ToString() == Lang.ChangLanguage("General.Value", "مقدار"))
            {

                // Value column: for the special codes, fee = count × the other totals ÷ 100, with
                // the sign of the total as in the fee branch.
                for (int i = 0; i < material.Count; i++)
                {
                    if (grdListProduceProduct.SelectedIndex == i)
                    {
                        if (material[i].ProduceDetail_ProductAndCustomerCode == 999123)
                        {
                            decimal tfee = new decimal();
                            material[i].ProduceDetail_TotalAmountBed = 0;
                            foreach (csProduceDetail item in grdListProduceProduct.Items)
                            {
                                tfee = tfee + item.ProduceDetail_TotalAmountBed;
                            }
                            material[i].ProduceDetail_Fee = (material[i].ProduceDetail_Count * tfee / 100);
                            material[i].ProduceDetail_TotalAmountBed = -material[i].ProduceDetail_Fee;
                        }
                        else if (material[i].ProduceDetail_ProductAndCustomerCode == 999140 || material[i].ProduceDetail_ProductAndCustomerCode == 999141)
                        {
                            decimal tfee = new decimal();
                            material[i].ProduceDetail_TotalAmountBed = 0;
                            foreach (csProduceDetail item in grdListProduceProduct.Items)
                            {
                                tfee = tfee + item.ProduceDetail_TotalAmountBed;
                            }
                            material[i].ProduceDetail_Fee = (material[i].ProduceDetail_Count * tfee / 100);
                            material[i].ProduceDetail_TotalAmountBed = material[i].ProduceDetail_Fee;
                        }
                        else
                        {
                            decimal resulttest = (material[i].ProduceDetail_Count * material[i].ProduceDetail_Fee);
                        }

                    }
                }
                grdListProduceProduct.ItemsSource = null;
                grdListProduceProduct.ItemsSource = material;

            }
            // Restores focus and selection after rebinding, then recomputes the balance flag.
            grdListProduceProduct.Focus();
            grdListProduceProduct.SelectedIndex = m_selecIndex;
            setSum();

            }
            catch(Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same Enter and numpad-plus handling as the consume grid. It writes the same shared
        /// selectConcumeRow and Entercolcount fields.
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
                // Multiplies the fee by 1000 only while the cell holds its edit text box.
                if (grdListProduceProduct.CurrentCell.Column == colFeep && grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) is TextBox)
                {
                    (grdListProduceProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_Fee = (grdListProduceProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_Fee * 1000;
                    (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).ToString().Length;
                    (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).Text = (grdListProduceProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_Fee.ToString();
                    (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).ToString().Length;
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
        /// Rebinds the produce grid to ListPruduceall itself, selects the first row, and queues an
        /// edit on the first visible column from index 3. The saved selection is not clamped, so −1
        /// is restored as no selection.
        /// </summary>
        private void gtgloadfp()
        {
            try
            {
                int count = grdListProduceProduct.SelectedIndex;
                List<csProduceDetail> selecitem = ListPruduceall;
                grdListProduceProduct.ItemsSource = null;
                grdListProduceProduct.ItemsSource = selecitem;
                grdListProduceProduct.SelectedIndex = 0;
                // Same walk as gtgloadf. A collapsed column at 23 ends it with focus on column 0.
                int columnvisability = 3;
                while (columnvisability < grdListProduceProduct.Columns.Count - 1 && grdListProduceProduct.Columns[columnvisability].Visibility == System.Windows.Visibility.Collapsed)
                {
                    columnvisability++;
                }
                if (columnvisability == 23 && grdListProduceProduct.Columns[columnvisability].Visibility == System.Windows.Visibility.Collapsed)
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
                        grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == columnvisability).FirstOrDefault());
                        grdListProduceProduct.Focus();
                        grdListProduceProduct.BeginEdit();
                    }));
                    grdListProduceProduct.SelectedIndex = count;
                }
            }
            catch(Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same Enter, arrow and Delete handling as the consume grid, on ListPruduceall.
        /// </summary>
        private void grdListProduceProduct_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // Relies on Entercolcount set at key down; the Enter branch moves to the
                    // remembered row at column 3.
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
                        // Moves to the next visible column; the end check compares with 21.
                        int columnvisability = grdListProduceProduct.CurrentCell.Column.DisplayIndex + 1;
                        while (columnvisability < grdListProduceProduct.Columns.Count - 1 && grdListProduceProduct.Columns[columnvisability].Visibility == System.Windows.Visibility.Collapsed)
                        {
                            columnvisability++;
                        }
                        if (columnvisability == 21 && grdListProduceProduct.Columns[columnvisability].Visibility == System.Windows.Visibility.Collapsed)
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
                                grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == columnvisability).FirstOrDefault());
                                grdListProduceProduct.Focus();
                                grdListProduceProduct.BeginEdit();
                            }));
                        }
                    }
                }
                else if (e.Key == Key.Right && grdListProduceProduct.CurrentCell.Column.DisplayIndex > 0)
                {
                    int DisplayIndexnew = grdListProduceProduct.CurrentCell.Column.DisplayIndex - 1;

                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdListProduceProduct.Focus();
                        grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.CurrentItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == DisplayIndexnew).FirstOrDefault());
                        grdListProduceProduct.BeginEdit();
                    }));
                }
                else if (e.Key == Key.Left && grdListProduceProduct.CurrentCell.Column.DisplayIndex < grdListProduceProduct.Columns.Count - 1)
                {
                    int DisplayIndexnew = grdListProduceProduct.CurrentCell.Column.DisplayIndex + 1;

                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdListProduceProduct.Focus();
                        grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.CurrentItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == DisplayIndexnew).FirstOrDefault());
                        grdListProduceProduct.BeginEdit();
                    }));
                }
                else if (e.Key == Key.Delete && !(e.OriginalSource is TextBox))
                {
                    csProduceDetail deletitem = grdListProduceProduct.SelectedItem as csProduceDetail;
                    // The grid is bound to this list, so removing the row and rebinding through
                    // null drops it from view.
                    ListPruduceall.Remove(deletitem);
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = ListPruduceall;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Puts a warning into the progress text and asks for confirmation. Only on Yes does
        /// StartChange run, on a new thread, so the window keeps responding during the database
        /// work.
        /// </summary>
        private void btnSaveNext_Click(object sender, RoutedEventArgs e)
        {
            UpdateProgress(" این عملیات قابل بازگشت نمی باشد .حتما قبل از انجام عملیات کپی پشتیبان  تهیه نمایید و بقیه کاربران در حین عملیات از سیستم خارج شوند ", false);
            if (SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Main.DoYouWantStartOperation", "آیا از شروع عملیات اطمینان دارید؟"), Lang.ChangLanguage("Message.Warning", "پیام"), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
            {
                // A new Thread is a foreground thread by default, so the process keeps running
                // until the change finishes, even if the window closes.
                var t = new Thread(StartChange);
                t.Start();
                

            }
        }
        /// <summary>
        /// Safe to call from any thread. Invoke is synchronous, so the text is set before this
        /// returns. With increaseProgress, the progress bar moves up by one.
        /// </summary>
        private void UpdateProgress(string message, bool increaseProgress = false)
        {
            txtProgress.Dispatcher.Invoke(() => { txtProgress.Text = message; });
            if (increaseProgress)
            {
                prg1.Dispatcher.Invoke(() => { prg1.Value++; });
                
            }
            
        }
        /// <summary>
        /// Runs on the worker thread and reaches every control through a Dispatcher. The order is:
        /// validate the produce rows, find matching formulas, let the user choose, change each
        /// chosen formula, fill the bar, and log.
        /// </summary>
        private void StartChange()
        {
            try
            {
                // Save and close stay disabled for the whole run and are turned back on when it
                // ends.
                txtProgress.Dispatcher.Invoke(() => { btnSave.IsEnabled = false; btnClose.IsEnabled = false; });
                UpdateProgress("در حال بررسی کالاهای جایگزین ....");
                // A failed validation has already shown its message. Returning here still runs
                // finally, which turns the buttons back on.
                if (!Validate_SecondGrid())
                {
                    return;

                }
                UpdateProgress("پردازش برای بدست آوردن فرمول های صادق در شرط ....");
                // Formulas that contain every consume row, numbered for display.
                var formuls = GetListFormula_to_changeNew();
                // The bar's maximum is the number of formulas found, and the first step is taken
                // with the count message.
                prg1.Dispatcher.Invoke(() => { prg1.Maximum = formuls.Count; });
                UpdateProgress("تعداد " + formuls.Count + " در شرط مورد نظر صدق کرد",true);
                // Sleeps the worker thread, not the UI, so the count message stays readable for
                // two seconds.
                Thread.Sleep(2000);
                List<csProduceFormula> ProducesSelected = new List<csProduceFormula>();
                // With no formulas found, no dialog is shown and ProducesSelected stays an empty,
                // non-null list. Nothing changes then, and the "none chosen" message is not shown.
                if (formuls.Count != 0)
                {
                    prg1.Dispatcher.Invoke(() =>
                    {
                        Window ww = new Window();
                        ww.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                        // Built and shown on the UI thread through Invoke, which keeps the worker
                        // waiting until the window closes. The selection is read from the control
                        // afterwards.
                        UcEditProduceFormulaSelectRows ru = new UcEditProduceFormulaSelectRows(formuls);
                        ww.Content = ru;
                        ww.ShowDialog();
                        ProducesSelected = ru.ProducesSelected;
                    });
                }
                var headersIds = new List<AccountingDataContext.ProduceHeader>();
                if (ProducesSelected != null)
                {
                    // Keeps only entries marked IsSelected. The headers carry just the id and
                    // title that changeFormul needs.
                    headersIds = ProducesSelected.Where(p => p.IsSelected).Select(p => new AccountingDataContext.ProduceHeader { ID = p.ID, ProduceHeader_Title = p.ProduceHeader_Title }).ToList();
                    foreach (var ii in headersIds)
                    {
                        // The grids' ItemsSource is read through the Dispatcher. Each formula is
                        // changed in its own context, so a failure in one formula leaves the
                        // formulas already submitted in place.
                        changeFormul(ii, grdListConsumeProduct.Dispatcher.Invoke<List<csProduceDetail>>(() => (grdListConsumeProduct.ItemsSource as IEnumerable<csProduceDetail>).ToList()), grdListProduceProduct.Dispatcher.Invoke<List<csProduceDetail>>(() => grdListProduceProduct.ItemsSource as List<csProduceDetail>));
                        // One step per formula processed, including formulas left unchanged
                        // because they could not be balanced.
                        UpdateProgress("", true);
                    }
                }
                else
                {
                    prg1.Dispatcher.Invoke(() => { SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show("هیچ فرمولی برای تغییر انتخاب نشده است", "", MessageBoxButton.OK); });
                }

                // The steps for formulas not chosen are added so the bar reaches its end. Example:
                // 5 found and 2 chosen give 1 + 2 + 3 + 1 = 7 steps, and WPF holds Value at the
                // maximum of 5.
                var count = formuls.Count - headersIds.Count;
                if (count != 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        UpdateProgress("", true);
                    }

                }
                UpdateProgress("عملیات به اتمام رسید ", true);
                // Writes a log entry through csSaveLog with code 913.
                new csSaveLog().SaveLog(913, 0, null, null, null, null);
            }
            catch(Exception ex)
            {
                // The error is reported on the UI thread, since this runs on the worker.
                txtProgress.Dispatcher.Invoke(() => { ClassExceptions.exeption(ex, ""); });
            }
            finally
            {
                txtProgress.Dispatcher.Invoke(() => { btnSave.IsEnabled = true; btnClose.IsEnabled = true; });
            }
        }

        /// <summary>
        /// Rewrites one stored formula in its own data context. It deletes the lines that match the
        /// consume rows, inserts the produce rows as new lines, and sets the one debtor line to the
        /// new creditor total. Nothing is written unless there is exactly one debtor line.
        /// </summary>
        private void changeFormul(AccountingDataContext.ProduceHeader header, List<csProduceDetail> firstList, List<csProduceDetail> Secondlist)
        {
            using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                // The formula's lines are held in memory, and removals and additions are mirrored
                // here so the creditor sum below reflects the final result.
                var details = db.ProduceDetails.Where(p => p.ProduceDetail_HeaderID == header.ID).ToList();
                foreach (var item in firstList)
                {
                    // Finds the product id by code among products that are not recycled.
                    // FirstOrDefault gives 0 when none matches, and then only lines with product
                    // id 0 can match.
                    var pid = db.Products.Where(p => p.Product_Code == item.ProduceDetail_ProductAndCustomerCode && (p.Product_Recycle == false || p.Product_Recycle == null)).Select(p => p.Product_ID).FirstOrDefault();
                    // A fee of 0 on the row matches any fee, and a null store matches any store.
                    // Example: fee 0 and store 4 match every line of that product in store 4.
                    // Every matching line is removed, duplicates included.
                    var existDetails = details.Where(p => p.ProduceDetail_ProductOrCustomerID == pid &&
                                                          ((item.ProduceDetail_Fee == 0) ||
                                                           (p.ProduceDetail_fee == item.ProduceDetail_Fee)) && (item.ProduceDetail_StoreID == null || p.ProduceDetail_StoreID == item.ProduceDetail_StoreID)).ToList();
                    if (existDetails.Any())
                    {
                        foreach (var det in existDetails)
                        {
                            details.Remove(det);
                            // Queued for deletion; nothing reaches the database until
                            // SubmitChanges.
                            db.ProduceDetails.DeleteOnSubmit(det);
                        }

                    }
                }
                foreach (var item in Secondlist)
                {
                    var pid = db.Products.Where(p => p.Product_Code == item.ProduceDetail_ProductAndCustomerCode && (p.Product_Recycle == false || p.Product_Recycle == null)).Select(p => p.Product_ID).FirstOrDefault();
                    // The new line's creditor is fee × count, with debtor 0 and type 1; for
                    // example, fee 50 and count 4 give 200. The quantity is stored as a double.
                    var newDetail = new AccountingDataContext.ProduceDetail
                    {
                        ProduceDetail_Creditor = item.ProduceDetail_Fee * item.ProduceDetail_Count,
                        ProduceDetail_DateSet = DateTime.Now,
                        ProduceDetail_Debtor = 0,
                        ProduceDetail_fee = item.ProduceDetail_Fee,
                        ProduceDetail_HeaderID = header.ID,
                        ProduceDetail_ProductOrCustomerID = pid,
                        ProduceDetail_ProductUnit = item.ProduceDetail_ProductUnit,
                        ProduceDetail_StoreID = item.ProduceDetail_StoreID,
                        ProduceDetail_Recycle = false,
                        ProduceDetail_USID = SharedDLL.SharedClassStatic.USID,
                        ProduceDetail_QTY = (double)item.ProduceDetail_Count,
                        ProduceDetail_Type = 1
                    };
                    details.Add(newDetail);
                      db.ProduceDetails.InsertOnSubmit(newDetail);
                }
                // Sums the creditors of the remaining original lines plus the new ones. Example:
                // 300 + 200 kept and 200 new give 700.
                var cre = details.Sum(p => p.ProduceDetail_Creditor);
                var debtors = details.Where(p => p.ProduceDetail_Debtor > 0).ToList();
                // With exactly one line whose debtor is positive, that line takes the creditor
                // sum, and the deletes, inserts and update are submitted together. With zero or
                // several such lines, nothing is submitted, and the queued changes are dropped
                // when the context is disposed.
                if (debtors.Count == 1)
                {
                    // Looks the debtor line up again by id through the same context, so the
                    // assignment is part of this submit.
                    db.ProduceDetails.First(p => p.ProduceDetail_ID == debtors.First().ProduceDetail_ID).ProduceDetail_Debtor = cre;
                    db.SubmitChanges();
                }
                else
                {
                        string message = string.Format("در فرمول {0} به دلیل وجود بیش یک عدد کالای تولیدی و عدم توانایی در موازنه سند هیچ تغییر رخ نداد", header.ProduceHeader_Title);
                        // The message is shown through the UI thread's dispatcher, and the formula
                        // is left as it was in the database.
                        txtProgress.Dispatcher.Invoke(() => { Design.GartevelMessageBox.csGartevelMessageBox.Show(message); });
                    
                }
            }
        }

        /// <summary>
        /// Every replacement item must have a store, a non-zero fee and a non-zero count. Only the
        /// first failure is reported; StartChange then stops and turns the buttons back on.
        /// Returns false when the grid has never been filled.
        /// </summary>
        private bool Validate_SecondGrid()
        {
            // Stays true for an empty list, so no replacement rows pass validation.
            bool r = true;

            // Read on the UI thread, since this runs on the worker. Only a List is accepted; the
            // assignments here bind the produce grid to List objects.
            var secondItems = grdListProduceProduct.Dispatcher.Invoke<List<csProduceDetail>>(() => grdListProduceProduct.ItemsSource as List<csProduceDetail>);
            if (secondItems == null)
                return false;
            foreach (var item in secondItems)
            {

                // Each row is checked for store, then fee, then count. The first failing check of
                // the first failing row sets the message, and the loop stops there.
                if (!item.ProduceDetail_StoreID.HasValue)
                {
                    UpdateProgress( "انتخاب انبار برای کالاهای جایگزین الزامی است.");
                    r = false;
                    break;
                }
                if (item.ProduceDetail_Fee == 0)
                {
                    UpdateProgress("وارد کردن مبلغ فی  برای کالاهای جایگزین الزامی است .");
                    r = false;
                    break;
                }
                if (item.ProduceDetail_Count == 0)
                {
                    UpdateProgress("وارد کردن تعداد برای کالاهای جایگزین الزامی است .");
                    r = false;
                    break;
                }

            }
            return r;

        }
        /// <summary>
        /// Finds non-recycled formulas that contain every consume row. It reads the grid's
        /// ItemsSource directly, so it must run on the UI thread, and it needs that source to be a
        /// List.
        /// </summary>
        private List<AccountingDataContext.ProduceHeader> GetListFormula_to_change()
        {
            using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                List<int> headers_id = null;

                // The cast gives null when the grid is bound to an ordered sequence rather than a
                // List, and ToList then throws.
                var first_list = (grdListConsumeProduct.ItemsSource as List<csProduceDetail>).ToList();
                // A composed query over type-1 lines of formulas that are not recycled. It is
                // deferred, so each Where below runs its own SQL query.
                var AllLists = db.ProduceHeaders.Join(db.ProduceDetails, ph => ph.ID, pd => pd.ProduceDetail_HeaderID, (ph, pd) => new
                {
                    ph,
                    pd
                }).Where(p => (p.ph.ProduceHeader_Recycle == false || p.ph.ProduceHeader_Recycle == null) && p.pd.ProduceDetail_Type == 1).Select(p => p.pd);
                foreach (var item in first_list)
                {
                    int pid = db.Products.Where(p => p.Product_Code == item.ProduceDetail_ProductAndCustomerCode && (p.Product_Recycle == false || p.Product_Recycle == null  )).Select(p => p.Product_ID).FirstOrDefault();
                    // Same fee and store wildcards as in changeFormul. A null header id maps to 0.
                    var header_id_list = AllLists.Where(p => p.ProduceDetail_ProductOrCustomerID == pid &&
                                                                 ((item.ProduceDetail_Fee == 0) ||
                                                                  (p.ProduceDetail_fee == item.ProduceDetail_Fee)) &&
                                                                 ((p.ProduceDetail_StoreID == item.ProduceDetail_StoreID) || (item.ProduceDetail_StoreID == null))).Select(p =>
                    (p.ProduceDetail_HeaderID ?? 0)).ToList();
                    // The header sets are intersected across rows. Example: row A found in {1, 2,
                    // 5} and row B in {2, 5, 7} leave {2, 5}.
                    if (headers_id == null)
                    {
                        headers_id = header_id_list;
                    }
                    else
                    {
                        headers_id = headers_id.Intersect(header_id_list).ToList();
                    }
                }
                // Loads the full headers for the ids that remain.
                return db.ProduceHeaders.Where(p => headers_id.Contains(p.ID)).ToList();


            }
        }
        /// <summary>
        /// The variant StartChange uses. It runs the same search, reads the consume grid through
        /// its Dispatcher as any sequence (the grid is often bound to an ordered sequence), and
        /// returns formulas numbered for display.
        /// </summary>
        private List<csProduceFormula> GetListFormula_to_changeNew()
        {
            using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                
                List<int> headers_id = null;
                var pid=0;
                var result = new List<csProduceFormula>();
                // Read as IEnumerable so both List and ordered-sequence bindings work; ToList runs
                // on the UI thread.
                var first_list = grdListConsumeProduct.Dispatcher.Invoke<List<csProduceDetail>>(() => (grdListConsumeProduct.ItemsSource as IEnumerable<csProduceDetail>).ToList());
                var AllLists = db.ProduceHeaders.Join(db.ProduceDetails, ph => ph.ID, pd => pd.ProduceDetail_HeaderID, (ph, pd) => new
                {
                    ph,
                    pd
                }).Where(p => (p.ph.ProduceHeader_Recycle == false || p.ph.ProduceHeader_Recycle == null) && p.pd.ProduceDetail_Type == 1).Select(p => p.pd);
                foreach (var item in first_list)
                {
                     // Unknown codes resolve to 0, as in changeFormul.
                     pid = db.Products.Where(p => p.Product_Code == item.ProduceDetail_ProductAndCustomerCode && (p.Product_Recycle == false || p.Product_Recycle == null)).Select(p => p.Product_ID).FirstOrDefault();
                    var header_id_list = AllLists.Where(p => p.ProduceDetail_ProductOrCustomerID == pid &&
                                                                 ((item.ProduceDetail_Fee == 0) ||
                                                                  (p.ProduceDetail_fee == item.ProduceDetail_Fee)) &&
                                                                 ((p.ProduceDetail_StoreID == item.ProduceDetail_StoreID) || (item.ProduceDetail_StoreID == null))).Select(p =>
                    (p.ProduceDetail_HeaderID ?? 0)).ToList();
                    // Intersecting narrows the set to formulas containing every row; with no
                    // consume rows, headers_id stays null.
                    if (headers_id == null)
                    {
                        headers_id = header_id_list;
                    }
                    else
                    {
                        headers_id = headers_id.Intersect(header_id_list).ToList();
                    }
                }
               var list_result = db.ProduceHeaders.Where(p => headers_id.Contains(p.ID)).ToList();
               int row = 1;
               // Rows are numbered from 1 in the order the query returned them. The lambda
               // captures row and increments it as Select enumerates.
               result = list_result.Select(m => new csProduceFormula { ID = m.ID, ProduceHeader_Title = m.ProduceHeader_Title, Row = row++ }).Where(m => headers_id.Contains(m.ID)).ToList();
               return result;

            }
        }
        /// <summary>
        /// Asks the main window to close this control.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                StaticVariable.mainWindows.closeWin(this);
               
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        /// <summary>
        /// Runs the same produce-picker path as the produce header's '+', without checking any
        /// header.
        /// </summary>
        private void btnproduce_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                WinChooseProduct choos = new WinChooseProduct(3, "Produce",ListPruduceall);
                StaticVariable.mainWindows.ObjextAllSetting = null;
                choos.ShowDialog();
                if (StaticVariable.mainWindows.ObjextAllSetting != null)
                {
                    var ccc = (StaticVariable.mainWindows.ObjextAllSetting as List<csProduceDetail>).ToList();
                    ListPruduceall = ccc;
                    
                    if (ccc.Count > 0)
                    {
                        grdListProduceProduct.ItemsSource = ccc;
                        grdListProduceProduct.Items.Refresh();
                    }
                    else
                    {
                        grdListProduceProduct.ItemsSource = ccc;
                        grdListProduceProduct.Items.Refresh();
                    }
                }
                StaticVariable.mainWindows.ObjextAllSetting = null;
                gtgloadfp();
                setSum();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Shows the save and close shortcut texts from KeyboardShortcut in the buttons' text
        /// blocks.
        /// </summary>
        private void shortcutKey()
        {
            try
            {
                txbSave.Text = KeyboardShortcut.PKSaveNext;
                txbCancel.Text = KeyboardShortcut.PKClose;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

       

    }

}
