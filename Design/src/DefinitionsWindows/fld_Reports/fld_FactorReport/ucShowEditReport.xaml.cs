/*
 * Shows two instances of the same editor control side by side (a "prev" and a "next" copy), keeps
 * their scroll positions in step, and when the button is clicked colors the parts of the next copy
 * whose values differ from the prev copy. The two-argument constructor stores both controls in
 * ucPrev and ucNext, and every comparison method reads only those two fields. ShowAllConflit first
 * pairs TextBoxes, TextBlocks and ComboBoxes found by FindVisualChildren, matching them by their
 * order in each tree. It then picks a grid routine from the runtime type of ucPrev. Each grid
 * routine gathers cells through GetCell, GetRow and GetVisualChild, which scroll rows and columns
 * into view so that virtualized containers exist. With the parameterless constructor both fields
 * stay null, so the searches find nothing and no grid routine runs.
 */
using SharedDLL.fld_ControlClass.fld_JournalClass;
using Design.DefinitionsWindows.fld_Edits.fld_Installment;
using Design.DefinitionsWindows.fld_Edits.fld_Pay;
using Design.DefinitionsWindows.fld_Edits.fld_Register;
using Design.DefinitionsWindows.fld_Edits.fld_SellBuy;
using Design.DefinitionsWindows.fld_Storage.fld_Havale;
using FarsiLibrary.WPF.Controls;
using SharedDLL;
using SharedDLL.fld_Control.fld_SearchControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// Interaction logic for ucShowEditReport.xaml
    /// </summary>
    public partial class ucShowEditReport : UserControl
    {
        /// <summary>
        /// The two compared views: ucPrev is the reference copy and ucNext is the copy that gets
        /// highlighted. Each grid routine casts ucNext to the same type it found on ucPrev, so both
        /// must be instances of the same control type. If they are not, the cast yields null and
        /// the resulting exception goes to ClassExceptions.exeption.
        /// </summary>
        private UserControl ucPrev, ucNext;
        
        /// <summary>
        /// Leaves ucPrev and ucNext null and adds nothing to the docking panels, so comparisons
        /// have nothing to work on.
        /// </summary>
        public ucShowEditReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The same control instances are placed into the view and kept in the fields, so the
        /// comparison reads and recolors exactly what the user sees.
        /// </summary>
        public ucShowEditReport(UserControl _ucPrev, UserControl _ucNext)
        {
            ucNext = _ucNext;
            ucPrev = _ucPrev;
            // Must run before the Add calls: dkpPrev and dkpNext are created from the XAML here
            // and are null until then.
            InitializeComponent();

            // A WPF element can have only one parent, so a control already hosted in another panel
            // cannot be passed in here.
            dkpPrev.Children.Add(_ucPrev);
            dkpNext.Children.Add(_ucNext);
        }

        private void Comapre(Grid obj1, Grid obj2)
        {
            for (int i = 0; i < obj1.Children.Count; i++)
            {
                if (obj1.Children[i] is Grid)
                {
                    Comapre(obj1.Children[i] as Grid, obj2.Children[i] as Grid);
                }

                if (obj1.Children[i] is DataGrid)
                {
                    var obj = obj1.Children[i] as DataGrid;
                    var obj3 = obj2.Children[i] as DataGrid;
                    List<DataGridCell> cell1 = new List<DataGridCell>();
                    List<DataGridCell> cell2 = new List<DataGridCell>();
                    for (int i1 = 0; i1 < obj3.Items.Count; i1++)
                    {
                        for (int j = 0; j < obj3.Columns.Count; j++)
                        {
                            cell2.Add(GetCell(i1, j, obj3));
                        }
                    }


                }
            }
        }

        /// <summary>
        /// Returns the cell at a row and column index, or null when no container can be produced.
        /// It gets the row container from GetRow, then searches that row's visual tree for its
        /// DataGridCellsPresenter. Cells are looked up through the presenter's own container
        /// generator.
        /// </summary>
        public DataGridCell GetCell(int row, int column, DataGrid dataGrid1)
        {
            DataGridRow rowContainer = GetRow(row, dataGrid1);
            if (rowContainer != null)
            {
                DataGridCellsPresenter presenter = GetVisualChild<DataGridCellsPresenter>(rowContainer);
                if (presenter != null)
                {
                    // With column virtualization a cell outside the visible area has no container
                    // yet, so the lookup can return null.
                    DataGridCell cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(column);
                    if (cell == null)
                    {
                        // Scrolling the column into view makes the grid generate the missing cell,
                        // and the lookup is then repeated once. For example, column 12 in a grid
                        // showing only columns 0 to 5 first returns null and is found after the
                        // scroll. The second lookup can still give null, and that null is
                        // returned.
                        dataGrid1.ScrollIntoView(rowContainer, dataGrid1.Columns[column]);
                        cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(column);
                    }
                    return cell;
                }
            }
            // Also reached when the row container or the presenter could not be found. Callers
            // store this null in their cell lists, and the comparison loops check for it.
            return null;
        }
        /// <summary>
        /// Returns the row container for an item index, producing it if row virtualization has not
        /// created it yet. The index must be below Items.Count, otherwise Items[index] throws;
        /// every caller in this class keeps to that bound.
        /// </summary>
        public DataGridRow GetRow(int index,DataGrid dataGrid1)
        {
            DataGridRow dataGridRow = (DataGridRow)dataGrid1.ItemContainerGenerator.ContainerFromIndex(index);
            if (dataGridRow == null)
            {
                // UpdateLayout runs a pending layout pass first, so containers for rows that are
                // already visible exist before the second lookup.
                dataGrid1.UpdateLayout();
                // Scrolling the item into view asks the grid to generate its row. The lookup after
                // it can still return null if generation has not finished, and that null passes
                // straight through GetCell.
                dataGrid1.ScrollIntoView(dataGrid1.Items[index]);
                dataGridRow = (DataGridRow)dataGrid1.ItemContainerGenerator.ContainerFromIndex(index);
                
            }
            
            return dataGridRow;
        }
        /// <summary>
        /// Depth-first search that returns the first visual descendant of type T, or default(T)
        /// (null for these reference types) if there is none. The parent itself is never tested,
        /// only its descendants.
        /// </summary>
        public static T GetVisualChild<T>(System.Windows.Media.Visual parent) where T : System.Windows.Media.Visual
        {
            T child = default(T);
            int numVisuals = System.Windows.Media.VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < numVisuals; i++)
            {
                System.Windows.Media.Visual v = (System.Windows.Media.Visual)System.Windows.Media.VisualTreeHelper.GetChild(parent, i);
                // When the child does not match, the search descends into it before trying the
                // next sibling. As a result, a match deep in the first branch wins over a direct
                // child further right.
                child = v as T;
                if (child == null)
                {
                    child = GetVisualChild<T>(v);
                }
                // Stops at the first match. For example, with a row whose first child holds the
                // presenter two levels down, the loop never visits the second child.
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }

        /// <summary>
        /// Gives each row container a light blue background as the grid loads it. Cell-level
        /// highlights set later are assigned to the individual DataGridCell, not the row.
        /// </summary>
        private void dd1_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            e.Row.Background = Brushes.LightBlue;
        }

        bool flag = true;
        /// <summary>
        /// Shared handler for both scroll viewers, so scrolling either side moves the other to the
        /// same offset.
        /// </summary>
        private void ScrollChanged_1(object sender, ScrollChangedEventArgs e)
        {
            try
            {
                // The sender decides the direction: whichever viewer was scrolled becomes the
                // source and the other one follows. Setting the target raises the target's own
                // ScrollChanged with the offset just copied, which then writes the same value back
                // to the source. Writing an unchanged offset does not move the source again.
                ScrollViewer source = sender == scvPrev ? scvPrev : scvNext;
                ScrollViewer target = sender == scvPrev ? scvNext : scvPrev;
                // Offsets are copied as absolute values, so when the views differ in size the
                // same offset can show different parts.
                // An offset clamped at the end of the shorter view is not written back to a view
                // scrolled further down or across.
                if (!(e.VerticalOffset >= source.ScrollableHeight && target.VerticalOffset > e.VerticalOffset))
                    target.ScrollToVerticalOffset(e.VerticalOffset);
                if (!(e.HorizontalOffset >= source.ScrollableWidth && target.HorizontalOffset > e.HorizontalOffset))
                    target.ScrollToHorizontalOffset(e.HorizontalOffset);
            }
            catch (Exception ex)
            {
                // A failure while syncing is passed to the shared exception handler with an empty
                // message, and scrolling continues.
                ClassExceptions.exeption(ex, "");
            }
            
        }

        private void grdMain_Loaded_1(object sender, RoutedEventArgs e)
        {


        }
        /// <summary>
        /// Runs the whole comparison and leaves the results only as colors on ucNext; no result is
        /// returned or stored. Any exception stops the remaining steps and is passed to
        /// ClassExceptions.exeption. Nothing resets earlier highlights, so running it again only
        /// adds to colors already set.
        /// </summary>
        private void ShowAllConflit()
        {
            try
            {
                // FindVisualChildren walks the visual tree, so these lists also contain elements
                // inside other controls' templates, such as the TextBlocks that display grid
                // cells. Each list is in depth-first order, parents before their descendants.
                List<TextBox> prevTxb = FindVisualChildren<TextBox>(ucPrev).ToList();
                List<TextBox> nextTxb = FindVisualChildren<TextBox>(ucNext).ToList();

                List<ComboBox> prevCmb = FindVisualChildren<ComboBox>(ucPrev).ToList();
                List<ComboBox> nextCmb = FindVisualChildren<ComboBox>(ucNext).ToList();

                List<TextBlock> prevTxbBk = FindVisualChildren<TextBlock>(ucPrev).ToList();
                List<TextBlock> nextTxbBk = FindVisualChildren<TextBlock>(ucNext).ToList();

                // Controls are paired purely by position in the two lists, which matches only
                // while both trees have the same layout. Controls in the next view beyond the prev
                // list's length are never marked. For example, with 5 TextBoxes in prev and 6 in
                // next, index 5 is skipped.
                for (int i = 0; i < nextTxb.Count; i++)
                {
                    if (prevTxb.Count > i)
                        if (prevTxb[i].Text != nextTxb[i].Text)
                        {
                            nextTxb[i].Background = Brushes.Pink;
                        }
                }
                // Same positional pairing for TextBlocks. Because grid cell text also lives in
                // TextBlocks, grid cells can be colored here before the grid routines run.
                for (int i = 0; i < nextTxbBk.Count; i++)
                {
                    if (prevTxbBk.Count > i)
                        if (prevTxbBk[i].Text != nextTxbBk[i].Text)
                        {
                            nextTxbBk[i].Background = Brushes.Pink;
                        }
                }
                // Each ComboBox pair goes through three tests in order, and only the first that
                // matches applies. Every test skips combos whose DisplayMemberPath on the prev
                // side is "CodingfloatRefer_floatCodeTitle".
                for (int i = 0; i < nextCmb.Count; i++)
                {
                    if (prevCmb.Count > i)
                    {
                        // First test: both combos have a selection and the prev selection is a
                        // ComboBoxItem holding a UCSearchPeopel. The shown person text in
                        // lblSEarchPersonDef is compared, and the next side's content is assumed
                        // to be a UCSearchPeopel too.
                        if (
                              (prevCmb[i]?.DisplayMemberPath != "CodingfloatRefer_floatCodeTitle") &&
                            (prevCmb[i]?.SelectedItem != null && nextCmb[i]?.SelectedItem != null && (prevCmb[i].SelectedItem as ComboBoxItem)?.Content != null && (prevCmb[i].SelectedItem as ComboBoxItem)?.Content is UCSearchPeopel)
                            && ((prevCmb[i].SelectedItem as ComboBoxItem)?.Content as UCSearchPeopel).lblSEarchPersonDef.Text.ToString() != ((nextCmb[i].SelectedItem as ComboBoxItem)?.Content as UCSearchPeopel).lblSEarchPersonDef.Text.ToString()
                            )
                        {
                            // A mismatch found by either of the first two tests is marked heavily:
                            // thickness 100 and red border, background and foreground.
                            nextCmb[i].BorderThickness = new Thickness(100);
                            nextCmb[i].BorderBrush = Brushes.Red;
                            nextCmb[i].Background = Brushes.Red;
                            nextCmb[i].Foreground = Brushes.Red;
                        }
                        else if (
                            //مقایسه ترکیبی های دیبات 
                            (prevCmb[i].DisplayMemberPath != "CodingfloatRefer_floatCodeTitle") &&
                            (prevCmb[i].SelectedItem != null && nextCmb[i].SelectedItem != null && ((prevCmb[i].SelectedItem as ComboBoxItem)?.Content?.ToString() ?? prevCmb[i].Text) != ((nextCmb[i].SelectedItem as ComboBoxItem)?.Content?.ToString() ?? nextCmb[i].Text))
                            )
                        {
                            nextCmb[i].BorderThickness = new Thickness(100);
                            nextCmb[i].BorderBrush = Brushes.Red;
                            nextCmb[i].Background = Brushes.Red;
                            nextCmb[i].Foreground = Brushes.Red;
                        }
                        else if ((prevCmb[i].DisplayMemberPath != "CodingfloatRefer_floatCodeTitle") && (prevCmb[i].DisplayMemberPath != "ParentCoding_Title") && (prevCmb[i] is FXDatePicker) && ((prevCmb[i] as FXDatePicker).SelectedDateTime != (nextCmb[i] as FXDatePicker).SelectedDateTime))
                        {
                            // Third test, reached only when the first two do not match: for
                            // FXDatePicker pairs, also skipping the "ParentCoding_Title" path, the
                            // SelectedDateTime values are compared and a difference turns the next
                            // picker pink. The next control is cast to FXDatePicker as well, so a
                            // different control type at the same position ends in an exception
                            // that is reported.
                            nextCmb[i].Background = Brushes.Pink;
                        }
                    }
                }

                // Only ucPrev's type selects the grid routine, and ucNext is then cast to that
                // same type. Types not listed get only the generic control pass above.
                if (ucPrev is ucPreviewFactor)
                    ShowConfliteFactor();
                else if (ucPrev is ucEditAccountingDocument)
                    ShowConflitAccountDoc();
                else if (ucPrev is ucEditRecive || ucPrev is ucEditPay)
                    ShowConflitRecivePay();
                else if (ucPrev is ucEditBankOperation)
                    ShowConflitBankOp();
                else if (ucPrev is ucEditEnterExitProduct || ucPrev is ucEditRelocationProduct)
                    ShowConflitStorage();
                else if (ucPrev is ucHavaleShow)
                    ShowConflitStore();
                else if (ucPrev is ucEditInstallment)
                    ShowConfliteInstalment();
                else if (ucPrev is ucTransferProduct)
                    ShowConflitTransferProduct();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Compares the detail grid row by row and cell by cell, then checks the two customer
        /// codes. The same cell-gathering and marking pattern is repeated in each grid routine
        /// below.
        /// </summary>
        private void ShowConflitTransferProduct()
        {
            try
            {
                DataGrid grd1 = (ucPrev as ucTransferProduct).grdHavaleDetail;
                DataGrid grd2 = (ucNext as ucTransferProduct).grdHavaleDetail;
                List<DataGridCell> prevCell = new List<DataGridCell>();
                List<DataGridCell> nextCell = new List<DataGridCell>();

                // Cells are gathered row-major over the next grid's rows and column count, so
                // index i*Columns + j refers to the same row and column in both lists. Prev cells
                // are added only for rows that also exist in the prev grid.
                for (int i = 0; i < grd2.Items.Count; i++)
                {
                    for (int j = 0; j < grd2.Columns.Count; j++)
                    {

                        nextCell.Add(GetCell(i, j, grd2));
                        // Because of this check, the prev list is shorter whenever the next grid
                        // has more rows, and the indices stay aligned for the rows both grids
                        // share. Example: next has 3 rows and 4 columns, prev has 2 rows; nextCell
                        // holds 12 entries and prevCell 8.
                        if (grd1.Items.Count > i)
                        {
                            prevCell.Add(GetCell(i, j, grd1));
                        }
                    }


                }
                for (int i = 0; i < nextCell.Count; i++)
                {
                    if (nextCell[i] != null && nextCell[i].Content is TextBlock)
                    {
                        // Compares the displayed text of plain text cells; the matching prev cell
                        // is assumed to hold a TextBlock too.
                        if (prevCell.Count > i && prevCell[i] != null && ((nextCell[i].Content as TextBlock).Text != (prevCell[i].Content as TextBlock).Text))
                        {

                            nextCell[i].Background = Brushes.Pink;
                        }
                    }
                    // Any cell beyond the end of the prev list belongs to a row the prev grid
                    // lacks, so the whole row is marked. In the 3-by-4 example, entries 8 to 11
                    // (the third row) turn pink whatever they contain.
                    if (nextCell[i] != null && prevCell.Count <= i)
                    {
                        nextCell[i].Background = Brushes.Pink;
                    }
                }
                // Customers are compared by CustomerCode, and a difference colors the matching
                // ComboBox rather than a cell. Both ReciveCustomer values must be set, or the
                // property access throws and is reported.
                if (((ucPrev as ucTransferProduct).ReciveCustomer.CustomerCode) != ((ucNext as ucTransferProduct).ReciveCustomer.CustomerCode))
                    (ucNext as ucTransferProduct).cmbReciver.Background = Brushes.Pink;
                if (((ucPrev as ucTransferProduct).DeliveryCustomer.CustomerCode) != ((ucNext as ucTransferProduct).DeliveryCustomer.CustomerCode))
                    (ucNext as ucTransferProduct).cmbDelivery.Background = Brushes.Pink;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same cell comparison for the grdHavale grid, followed by two header text checks.
        /// </summary>
        private void ShowConflitStore()
        {
            try
            {
                DataGrid grd1 = (ucPrev as ucHavaleShow).grdHavale;
                DataGrid grd2 = (ucNext as ucHavaleShow).grdHavale;
                List<DataGridCell> prevCell = new List<DataGridCell>();
                List<DataGridCell> nextCell = new List<DataGridCell>();

                for (int i = 0; i < grd2.Items.Count; i++)
                {
                    for (int j = 0; j < grd2.Columns.Count; j++)
                    {

                        nextCell.Add(GetCell(i, j, grd2));
                        if (grd1.Items.Count > i)
                        {
                            prevCell.Add(GetCell(i, j, grd1));
                        }
                    }


                }
                for (int i = 0; i < nextCell.Count; i++)
                {
                    if (nextCell[i] != null && nextCell[i].Content is TextBlock)
                    {
                        if (prevCell.Count > i && prevCell[i] != null && ((nextCell[i].Content as TextBlock).Text != (prevCell[i].Content as TextBlock).Text))
                        {

                            nextCell[i].Background = Brushes.Pink;
                        }
                    }
                    if (nextCell[i] != null && prevCell.Count <= i)
                    {
                        nextCell[i].Background = Brushes.Pink;
                    }
                }
                // Header text differences are shown with a red foreground rather than a pink
                // background.
                if ((ucPrev as ucHavaleShow).txbName.Text != (ucNext as ucHavaleShow).txbName.Text)
                    (ucNext as ucHavaleShow).txbName.Foreground = Brushes.Red;
                if ((ucPrev as ucHavaleShow).txbHavaleType.Text != (ucNext as ucHavaleShow).txbHavaleType.Text)
                    (ucNext as ucHavaleShow).txbHavaleType.Foreground = Brushes.Red;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Handles two control types that both expose grdFactor, and also compares template-column
        /// cells through their bound row data.
        /// </summary>
        private void ShowConflitStorage()
        {
            try
            {
                DataGrid grd1, grd2;
                // The type test picks which cast applies; both branches yield the grid named
                // grdFactor, and later steps use grd1 and grd2 without caring which type supplied
                // them.
                if (ucPrev is ucEditEnterExitProduct)
                {
                    grd1 =
                    (ucPrev as ucEditEnterExitProduct).grdFactor;
                    grd2 =
                     (ucNext as ucEditEnterExitProduct).grdFactor;
                }
                else
                {
                    grd1 =
                         (ucPrev as ucEditRelocationProduct).grdFactor;
                    grd2 =
                     (ucNext as ucEditRelocationProduct).grdFactor;
                }
                List<DataGridCell> prevCell = new List<DataGridCell>();
                List<DataGridCell> nextCell = new List<DataGridCell>();

                for (int i = 0; i < grd2.Items.Count; i++)
                {
                    for (int j = 0; j < grd2.Columns.Count; j++)
                    {

                        nextCell.Add(GetCell(i, j, grd2));
                        if (grd1.Items.Count > i)
                        {
                            prevCell.Add(GetCell(i, j, grd1));
                        }
                    }


                }
                for (int i = 0; i < nextCell.Count; i++)
                {
                    if (nextCell[i] != null && nextCell[i].Content is TextBlock)
                    {
                        if (prevCell.Count > i && prevCell[i] != null && ((nextCell[i].Content as TextBlock).Text != (prevCell[i].Content as TextBlock).Text))
                        {

                            nextCell[i].Background = Brushes.Pink;
                        }
                    }
                    else if (nextCell[i] != null && nextCell[i].Content is ContentPresenter && prevCell.Count > i && prevCell[i] != null)
                    {
                        // Template-column cells hold a ContentPresenter instead of a TextBlock, so
                        // the column header text picks which ClassFactorDetail field to compare.
                        // The presenter's Content is taken as that row's ClassFactorDetail on both
                        // sides. A header not listed here leaves the cell unmarked.
                        switch (nextCell[i].Column.Header.ToString())
                        {
                            // The header strings must match the grid's column headers exactly,
                            // character for character, or the case never runs.
                            case "نام کالا":
                                {
                                    string prevString = ((nextCell[i].Content as ContentPresenter).Content as ClassFactorDetail).FactorDetail_ProductName;
                                    string nextString = ((prevCell[i].Content as ContentPresenter).Content as ClassFactorDetail).FactorDetail_ProductName;
                                    if (prevString != nextString)
                                        nextCell[i].Background = Brushes.Pink;
                                    break;
                                }
                            case "کد کالا":
                                {
                                    long? prevString = ((nextCell[i].Content as ContentPresenter).Content as ClassFactorDetail).FactorDetail_ProductCode;
                                    long? nextString = ((prevCell[i].Content as ContentPresenter).Content as ClassFactorDetail).FactorDetail_ProductCode;
                                    if (prevString != nextString)
                                        nextCell[i].Background = Brushes.Pink;
                                    break;
                                }
                            case "واحد کالا":
                                {
                                    string prevString = ((nextCell[i].Content as ContentPresenter).Content as ClassFactorDetail).FactorDetail_Unit;
                                    string nextString = ((prevCell[i].Content as ContentPresenter).Content as ClassFactorDetail).FactorDetail_Unit;
                                    if (prevString != nextString)
                                        nextCell[i].Background = Brushes.Pink;
                                    break;
                                }
                            case "انبار":
                                {
                                    int? prevString = ((nextCell[i].Content as ContentPresenter).Content as ClassFactorDetail).FactorDetail_StoreID;
                                    int? nextString = ((prevCell[i].Content as ContentPresenter).Content as ClassFactorDetail).FactorDetail_StoreID;
                                    if (prevString != nextString)
                                        nextCell[i].Background = Brushes.Pink;
                                    break;
                                }
                            // This header and the one before it both compare FactorDetail_StoreID.
                            // The next case compares FinalStoreID instead.
                            case "انبار مبدأ":
                                {
                                    int? prevString = ((nextCell[i].Content as ContentPresenter).Content as ClassFactorDetail).FactorDetail_StoreID;
                                    int? nextString = ((prevCell[i].Content as ContentPresenter).Content as ClassFactorDetail).FactorDetail_StoreID;
                                    if (nextString != prevString)
                                        nextCell[i].Background = Brushes.Pink;
                                    break;
                                }
                            case "انبار مقصد":
                                {
                                    int? prevString = ((nextCell[i].Content as ContentPresenter).Content as ClassFactorDetail).FinalStoreID;
                                    int? nextString = ((prevCell[i].Content as ContentPresenter).Content as ClassFactorDetail).FinalStoreID;
                                    if (prevString != nextString)
                                        nextCell[i].Background = Brushes.Pink;
                                    break;
                                }
                        }
                    }
                    // Not part of the if/else chain above, so it marks cells of rows missing from
                    // the prev grid whatever their content type.
                    if (nextCell[i] != null && prevCell.Count <= i)
                    {
                        nextCell[i].Background = Brushes.Pink;
                    }
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Text-cell comparison only for the grdShow grid. Cells whose content is not a TextBlock
        /// are marked only when their whole row is missing from the prev grid.
        /// </summary>
        private void ShowConflitBankOp()
        {
            try
            {
                List<DataGridCell> nextCell = new List<DataGridCell>();
                List<DataGridCell> prevCell = new List<DataGridCell>();
                DataGrid grd1 = (ucPrev as ucEditBankOperation).grdShow;
                DataGrid grd2 = (ucNext as ucEditBankOperation).grdShow;

                for (int i = 0; i < grd2.Items.Count; i++)
                {
                    for (int j = 0; j < grd2.Columns.Count; j++)
                    {

                        nextCell.Add(GetCell(i, j, grd2));
                        if (grd1.Items.Count > i)
                        {
                            prevCell.Add(GetCell(i, j, grd1));
                        }
                    }


                }
                for (int i = 0; i < nextCell.Count; i++)
                {
                    if (nextCell[i] != null && nextCell[i].Content is TextBlock)
                    {
                        if (prevCell.Count > i && prevCell[i] != null && ((nextCell[i].Content as TextBlock).Text != (prevCell[i].Content as TextBlock).Text))
                        {

                            nextCell[i].Background = Brushes.Pink;
                        }
                    }
                    if (nextCell[i] != null && prevCell.Count <= i)
                    {
                        nextCell[i].Background = Brushes.Pink;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Receipt and payment editors both expose a grid named grdShow, so one routine serves
        /// both. As in the bank routine, only text cells and extra rows are checked.
        /// </summary>
        private void ShowConflitRecivePay()
        {
            try
            {
                DataGrid grd1, grd2;
                // Only ucPrev's type is tested; ucNext is cast to the same type in the chosen
                // branch.
                if (ucPrev is ucEditRecive)
                {
                    grd1 = (ucPrev as ucEditRecive).grdShow;
                    grd2 = (ucNext as ucEditRecive).grdShow;
                }
                else
                {
                    grd1 = (ucPrev as ucEditPay).grdShow;
                    grd2 = (ucNext as ucEditPay).grdShow;
                }
                List<DataGridCell> prevCell = new List<DataGridCell>();
                List<DataGridCell> nextCell = new List<DataGridCell>();

                for (int i = 0; i < grd2.Items.Count; i++)
                {
                    for (int j = 0; j < grd2.Columns.Count; j++)
                    {

                        nextCell.Add(GetCell(i, j, grd2));
                        if (grd1.Items.Count > i)
                        {
                            prevCell.Add(GetCell(i, j, grd1));
                        }
                    }


                }
                for (int i = 0; i < nextCell.Count; i++)
                {
                    if (nextCell[i] != null && nextCell[i].Content is TextBlock)
                    {
                        if (prevCell.Count > i && prevCell[i] != null && ((nextCell[i].Content as TextBlock).Text != (prevCell[i].Content as TextBlock).Text))
                        {

                            nextCell[i].Background = Brushes.Pink;
                        }
                    }
                    if (nextCell[i] != null && prevCell.Count <= i)
                    {
                        nextCell[i].Background = Brushes.Pink;
                    }
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Text-cell and extra-row comparison for the grdAccountingDoc grid; template cells are not
        /// compared by their data.
        /// </summary>
        private void ShowConflitAccountDoc()
        {
            try
            {
                DataGrid grd1 = (ucPrev as ucEditAccountingDocument).grdAccountingDoc;
                DataGrid grd2 = (ucNext as ucEditAccountingDocument).grdAccountingDoc;
                List<DataGridCell> prevCell = new List<DataGridCell>();
                List<DataGridCell> nextCell = new List<DataGridCell>();

                for (int i = 0; i < grd2.Items.Count; i++)
                {
                    for (int j = 0; j < grd2.Columns.Count; j++)
                    {

                        nextCell.Add(GetCell(i, j, grd2));
                        if (grd1.Items.Count > i)
                        {
                            prevCell.Add(GetCell(i, j, grd1));
                        }
                    }


                }
                for (int i = 0; i < nextCell.Count; i++)
                {
                    if (nextCell[i] != null && nextCell[i].Content is TextBlock)
                    {
                        if (prevCell.Count > i && prevCell[i] != null && ((nextCell[i].Content as TextBlock).Text != (prevCell[i].Content as TextBlock).Text))
                        {

                            nextCell[i].Background = Brushes.Pink;
                        }
                    }
                    if (nextCell[i] != null && prevCell.Count <= i)
                    {
                        nextCell[i].Background = Brushes.Pink;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Factor grid comparison with both text-cell and template-cell checks. The template
        /// columns compared here are product name, code, unit, store, intermediary customer and
        /// expiry date, each read from the row's ClassFactorDetail.
        /// </summary>
        private void ShowConfliteFactor()
        {
            try
            {
                List<DataGridCell> nextCell = new List<DataGridCell>();
                List<DataGridCell> prevCell = new List<DataGridCell>();
                DataGrid grd1 = (ucPrev as ucPreviewFactor).grdFactor;
                DataGrid grd2 = (ucNext as ucPreviewFactor).grdFactor;

                for (int i = 0; i < grd2.Items.Count; i++)
                {
                    for (int j = 0; j < grd2.Columns.Count; j++)
                    {

                        nextCell.Add(GetCell(i, j, grd2));
                        if (grd1.Items.Count > i)
                        {
                            prevCell.Add(GetCell(i, j, grd1));
                        }
                    }


                }
                for (int i = 0; i < nextCell.Count; i++)
                {
                    if (nextCell[i] != null && nextCell[i].Content is TextBlock)
                    {
                        // A null saved cell is skipped here instead of throwing on the cast.
                        if (prevCell.Count > i && prevCell[i] != null && ((nextCell[i].Content as TextBlock).Text != (prevCell[i].Content as TextBlock).Text))
                        {

                            nextCell[i].Background = Brushes.Pink;
                        }
                    }
                    else if (nextCell[i] != null && nextCell[i].Content is ContentPresenter && prevCell.Count > i && prevCell[i] != null)
                    {
                        // As in ShowConflitStorage, the header text selects the field, and
                        // unlisted headers leave the cell unmarked.
                        switch (nextCell[i].Column.Header.ToString())
                        {
                            case "نام کالا":
                                {
                                    string prevString = ((nextCell[i].Content as ContentPresenter).Content as ClassFactorDetail).FactorDetail_ProductName;
                                    string nextString = ((prevCell[i].Content as ContentPresenter).Content as ClassFactorDetail).FactorDetail_ProductName;
                                    if (prevString != nextString)
                                        nextCell[i].Background = Brushes.Pink;
                                    break;
                                }
                            case "کد کالا":
                                {
                                    long? prevString = ((nextCell[i].Content as ContentPresenter).Content as ClassFactorDetail).FactorDetail_ProductCode;
                                    long? nextString = ((prevCell[i].Content as ContentPresenter).Content as ClassFactorDetail).FactorDetail_ProductCode;
                                    if (prevString != nextString)
                                        nextCell[i].Background = Brushes.Pink;
                                    break;
                                }
                            case "واحد کالا":
                                {
                                    string prevString = ((nextCell[i].Content as ContentPresenter).Content as ClassFactorDetail).FactorDetail_Unit;
                                    string nextString = ((prevCell[i].Content as ContentPresenter).Content as ClassFactorDetail).FactorDetail_Unit;
                                    if (prevString != nextString)
                                        nextCell[i].Background = Brushes.Pink;
                                    break;
                                }
                            case "انبار":
                                {
                                    int? prevString = ((nextCell[i].Content as ContentPresenter).Content as ClassFactorDetail).FactorDetail_StoreID;
                                    int? nextString = ((prevCell[i].Content as ContentPresenter).Content as ClassFactorDetail).FactorDetail_StoreID;
                                    if (prevString != nextString)
                                        nextCell[i].Background = Brushes.Pink;
                                    break;
                                }
                            // Nullable comparison: two nulls count as equal, while null against a
                            // value counts as a difference and marks the cell.
                            case "مشتری واسطه":
                                {
                                    int? prevString = ((nextCell[i].Content as ContentPresenter).Content as ClassFactorDetail).FactorDetail_DealerCustomerID;
                                    int? nextString = ((prevCell[i].Content as ContentPresenter).Content as ClassFactorDetail).FactorDetail_DealerCustomerID;
                                    if (prevString != nextString)
                                        nextCell[i].Background = Brushes.Pink;
                                    break;
                                }
                            // DateTime? equality compares the full date and time, so two expiry
                            // values on the same day but with different times still mark the cell.
                            case "تاریخ انقضا":
                                {
                                    DateTime? prevString = ((nextCell[i].Content as ContentPresenter).Content as ClassFactorDetail).ExpireDate;
                                    DateTime? nextString = ((prevCell[i].Content as ContentPresenter).Content as ClassFactorDetail).ExpireDate;
                                    if (prevString != nextString)
                                        nextCell[i].Background = Brushes.Pink;
                                    break;
                                }
                        }
                    }
                    // Rows that exist only in the next grid are marked in full, after and
                    // independently of the content checks above.
                    if (nextCell[i] != null && prevCell.Count <= i)
                    {
                        nextCell[i].Background = Brushes.Pink;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }



        }


        /// <summary>
        /// Text-cell and extra-row comparison for the grdInstalmentDetail grid; template cells are
        /// compared only by whether their row exists on the prev side.
        /// </summary>
        private void ShowConfliteInstalment()
        {
            try
            {
                DataGrid grd1 = (ucPrev as ucEditInstallment).grdInstalmentDetail;
                DataGrid grd2 = (ucNext as ucEditInstallment).grdInstalmentDetail;
                List<DataGridCell> prevCell = new List<DataGridCell>();
                List<DataGridCell> nextCell = new List<DataGridCell>();

                for (int i = 0; i < grd2.Items.Count; i++)
                {
                    for (int j = 0; j < grd2.Columns.Count; j++)
                    {

                        nextCell.Add(GetCell(i, j, grd2));
                        if (grd1.Items.Count > i)
                        {
                            prevCell.Add(GetCell(i, j, grd1));
                        }
                    }


                }
                for (int i = 0; i < nextCell.Count; i++)
                {
                    if (nextCell[i] != null && nextCell[i].Content is TextBlock)
                    {
                        if (prevCell.Count > i && prevCell[i] != null && ((nextCell[i].Content as TextBlock).Text != (prevCell[i].Content as TextBlock).Text))
                        {

                            nextCell[i].Background = Brushes.Pink;
                        }
                    }
                    // Catches rows the prev grid lacks; with 4 columns and a prev grid one row
                    // shorter, the last 4 gathered cells are marked.
                    if (nextCell[i] != null && prevCell.Count <= i)
                    {
                        nextCell[i].Background = Brushes.Pink;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }


        /// <summary>
        /// find all child of type T
        /// </summary>
        public static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj)
                        where T : DependencyObject
        {
            if (depObj != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                    // A match is yielded and then still searched, so nested matches, such as a
                    // TextBox inside another TextBox's template, also appear, each after its
                    // ancestor.
                    if (child != null && child is T)
                    {
                        yield return (T)child;
                    }

                    // The recursion builds one nested iterator per tree level, and the callers'
                    // ToList runs the whole walk once.
                    foreach (T childOfChild in FindVisualChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
            }
        }

        /// <summary>
        /// Comparison runs only on this click, not on load. The views must be rendered by then,
        /// since the search walks the visual tree.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            ShowAllConflit();
        }
    }
}
