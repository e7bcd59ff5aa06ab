/*
 * Shows two report controls side by side, the previous one on the left and the next one on the
 * right, and keeps their scroll viewers in step. On a button click it colors the fields of the
 * next control that differ from the previous one. Fields are paired only by their position in a
 * depth-first walk of each visual tree, so the comparison holds only when both controls have the
 * same layout. For bank-removal and payment document reports it also compares their grdShow grids
 * cell by cell, making virtualized rows and cells exist by scrolling them into view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Report.SQLReport.Controls.Daftar
{
    /// <summary>
    /// Interaction logic for UcShowEditReport.xaml
    /// </summary>
    public partial class UcShowEditReport : UserControl
    {
        #region Defigne Veraghble
        /// <summary>
        /// Left-hand control, the baseline the next control is compared against; set once in the
        /// constructor.
        /// </summary>
        UserControl prive;
        UserControl next;
        #endregion
        #region Constructor
        /// <summary>
        /// Each control is added to a panel, so neither may already have a parent, since a WPF
        /// element can have only one.
        /// </summary>
        public UcShowEditReport(UserControl _prev, UserControl _next)
        {
            InitializeComponent();

            prive = _prev;
            next = _next;

            dkpPrev.Children.Add(prive);
            dkpNext.Children.Add(next);
        }
        #endregion

        #region Buttom Click
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            ShowAllConflit();
        }
        #endregion

        #region Flow control
        /// <summary>
        /// Mirrors scrolling in both directions so matching fields stay side by side. Setting the
        /// other viewer's offset raises its own ScrollChanged, which writes the same offsets back
        /// and stops once they agree. An offset clamped at the end of the shorter viewer is not
        /// written back to a viewer scrolled further down or across.
        /// </summary>
        private void ScrollChanged_1(object sender, ScrollChangedEventArgs e)
        {
            try
            {
                // Any sender other than scvPrev is treated as scvNext.
                if (sender == this.scvPrev)
                {
                    MirrorScroll(this.scvPrev, this.scvNext, e);
                }
                else
                {
                    MirrorScroll(this.scvNext, this.scvPrev, e);
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex); }
        }

        /// <summary>
        /// Copies the offsets of <paramref name="source"/> to <paramref name="target"/>, except an
        /// offset clamped at the end of source while target is already further along.
        /// </summary>
        private void MirrorScroll(ScrollViewer source, ScrollViewer target, ScrollChangedEventArgs e)
        {
            // With source ScrollableHeight 200, the source at 200 and the target at 350, the
            // target is left alone; a target at 120 would move to 200.
            if (!(e.VerticalOffset >= source.ScrollableHeight && target.VerticalOffset > e.VerticalOffset))
                target.ScrollToVerticalOffset(e.VerticalOffset);
            if (!(e.HorizontalOffset >= source.ScrollableWidth && target.HorizontalOffset > e.HorizontalOffset))
                target.ScrollToHorizontalOffset(e.HorizontalOffset);
        }
        #endregion

        #region Function Private In Show Conflit WithrefOldReport
        #region Public Function
        private void ShowAllConflit()
        {
            try
            {
                // FindVisualChildren yields parents before their descendants, so index i in each
                // list is the i-th control of that type in the same walk order.
                List<TextBox> LstTextBoxPrieve = FindVisualChildren<TextBox>(prive).ToList();
                List<TextBox> LstTextBoxNext = FindVisualChildren<TextBox>(next).ToList();
                List<ComboBox> LstComboboxPrieve = FindVisualChildren<ComboBox>(prive).ToList();
                List<ComboBox> LstComboboxNext = FindVisualChildren<ComboBox>(next).ToList();
                List<TextBlock> LstTextblockPrieve = FindVisualChildren<TextBlock>(prive).ToList();
                List<TextBlock> LstTextblockNext = FindVisualChildren<TextBlock>(next).ToList();

                #region TextBox Stuck
                // Only indices present in both lists are compared; extra TextBoxes on either side
                // are left uncolored.
                for (int i = 0; i < LstTextBoxNext.Count; i++)
                    if (LstTextBoxPrieve.Count > i)
                        if (LstTextBoxPrieve[i].Text != LstTextBoxNext[i].Text)
                            LstTextBoxNext[i].Background = Brushes.Pink;
                #endregion
                #region TextBlock Stuck
                for (int i = 0; i < LstTextblockNext.Count; i++)
                    if (LstTextblockPrieve.Count > i)
                        if (LstTextblockPrieve[i].Text != LstTextblockNext[i].Text)
                            LstTextblockNext[i].Background = Brushes.Pink;
                #endregion
                #region ComboBox Stuck
                // Three checks run in order. First a person-search item is compared by its label
                // text, then any selected item by its content text or the ComboBox Text, then date
                // pickers by date. The first two mark a difference with a heavy red border and red
                // fill, and the date check with a pink background. Combos with DisplayMemberPath
                // CodingfloatRefer_floatCodeTitle skip all three.
                for (int i = 0; i < LstComboboxNext.Count; i++)
                    if (LstComboboxPrieve.Count > i)
                    {
                        // Applies only when both sides have a selection and the previous selected
                        // item is a ComboBoxItem holding a UCSearchPeopel; the next selected item
                        // must then hold one too.
                        if (LstComboboxPrieve[i]?.DisplayMemberPath != "CodingfloatRefer_floatCodeTitle" && LstComboboxPrieve[i]?.SelectedItem != null && LstComboboxNext[i]?.SelectedItem != null && (LstComboboxPrieve[i].SelectedItem as ComboBoxItem)?.Content != null && (LstComboboxPrieve[i].SelectedItem as ComboBoxItem)?.Content is SharedDLL.fld_Control.fld_SearchControl.UCSearchPeopel && ((LstComboboxPrieve[i].SelectedItem as ComboBoxItem)?.Content as SharedDLL.fld_Control.fld_SearchControl.UCSearchPeopel).lblSEarchPersonDef.Text.ToString() != ((LstComboboxNext[i].SelectedItem as ComboBoxItem)?.Content as SharedDLL.fld_Control.fld_SearchControl.UCSearchPeopel).lblSEarchPersonDef.Text.ToString())
                        {
                            LstComboboxNext[i].BorderThickness = new Thickness(100);
                            LstComboboxNext[i].BorderBrush = Brushes.Red;
                            LstComboboxNext[i].Background = Brushes.Red;
                            LstComboboxNext[i].Foreground = Brushes.Red;
                        }
                        else if (LstComboboxPrieve[i].DisplayMemberPath != "CodingfloatRefer_floatCodeTitle" && LstComboboxPrieve[i].SelectedItem != null && LstComboboxNext[i].SelectedItem != null && ((LstComboboxPrieve[i].SelectedItem as ComboBoxItem)?.Content?.ToString() ?? LstComboboxPrieve[i].Text) != ((LstComboboxNext[i].SelectedItem as ComboBoxItem)?.Content?.ToString() ?? LstComboboxNext[i].Text))
                        {
                            // Reached when the person check does not apply or its labels match;
                            // item content is compared as a string, falling back to the ComboBox
                            // Text when the item is not a ComboBoxItem.
                            LstComboboxNext[i].BorderThickness = new Thickness(100);
                            LstComboboxNext[i].BorderBrush = Brushes.Red;
                            LstComboboxNext[i].Background = Brushes.Red;
                            LstComboboxNext[i].Foreground = Brushes.Red;
                        }
                        else
                        {
                            // Reached when either side has no selection or the texts match; only
                            // an FXDatePicker whose DisplayMemberPath is neither excluded title
                            // path is compared, and the next control at that index must also be an
                            // FXDatePicker.
                            if (LstComboboxPrieve[i].DisplayMemberPath != "CodingfloatRefer_floatCodeTitle" && LstComboboxPrieve[i].DisplayMemberPath != "ParentCoding_Title" && LstComboboxPrieve[i] is FarsiLibrary.WPF.Controls.FXDatePicker && (LstComboboxPrieve[i] as FarsiLibrary.WPF.Controls.FXDatePicker).SelectedDateTime != (LstComboboxNext[i] as FarsiLibrary.WPF.Controls.FXDatePicker).SelectedDateTime)
                                LstComboboxNext[i].Background = Brushes.Pink;
                        }
                    }
                #endregion

                // The grid pass runs after the field pass and only for these two report types; for
                // payment reports the next control must be the same type.
                if (prive is ucReportRemoveDocumentBank)
                    ShowConflitBankOp();
                else if (prive is UcReportDocumentPeyMent)
                    ShowConflitRecivePay();
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex); }
        }
        /// <summary>
        /// Both controls must be ucReportRemoveDocumentBank.
        /// </summary>
        private void ShowConflitBankOp()
        {
            try
            {
                var peryouse = prive as ucReportRemoveDocumentBank;
                var cell = next as ucReportRemoveDocumentBank;
                List<DataGridCell> newDatagrd_id = new List<DataGridCell>();
                List<DataGridCell> Olddatagrd_id = new List<DataGridCell>();
                #region Peyda kerden om Selusha
                DataGrid old_datagrid = peryouse.grdShow;
                DataGrid new_datagrid = cell.grdShow;

                // Cells are gathered row by row over the next grid's column count, and old cells
                // only for rows the old grid has. Null cells are still added so indices stay
                // aligned. With 3 columns, 4 new rows and 2 old rows, the new list holds 12
                // entries and the old list 6, and entry 4 in both is row 1, column 1.
                for (int row = 0; row < new_datagrid.Items.Count; row++)
                {
                    for (int column = 0; column < new_datagrid.Columns.Count; column++)
                    {
                        newDatagrd_id.Add(GetCell(row, column, new_datagrid));
                        if (old_datagrid.Items.Count > row)
                            Olddatagrd_id.Add(GetCell(row, column, old_datagrid));
                    }
                }
                #endregion
                #region Baresi Mogaiert
                for (int i = 0; i < newDatagrd_id.Count; i++)
                {
                    if (newDatagrd_id[i] != null && newDatagrd_id[i].Content is TextBlock)
                    {
                        // Compared only when the old cell at the same index also holds a TextBlock.
                        if (Olddatagrd_id.Count > i && Olddatagrd_id[i]?.Content is TextBlock && (newDatagrd_id[i].Content as TextBlock).Text != (Olddatagrd_id[i].Content as TextBlock).Text)
                            newDatagrd_id[i].Background = Brushes.Pink;
                    }
                    // Entries past the end of the old list, rows 2 and 3 in that example, are
                    // marked as rows with no old counterpart.
                    if (newDatagrd_id[i] != null && !(Olddatagrd_id.Count > i))
                        newDatagrd_id[i].Background = Brushes.Pink;

                }
                #endregion
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex); }
        }
        /// <summary>
        /// Applies the same row-major collection and index-aligned comparison as the bank grid to
        /// the payment report grids.
        /// </summary>
        private void ShowConflitRecivePay()
        {
            try
            {
                DataGrid old_datagrid;
                DataGrid new_datagrid;
                if (prive is UcReportDocumentPeyMent)
                {
                    var peryouse = prive as UcReportDocumentPeyMent;
                    var cell = next as UcReportDocumentPeyMent;
                    old_datagrid = peryouse.grdShow;
                    new_datagrid = cell.grdShow;
                }
                else
                {
                    var peryouse = prive as UcReportDocumentPeyMent;
                    var cell = next as UcReportDocumentPeyMent;
                    old_datagrid = peryouse.grdShow;
                    new_datagrid = cell.grdShow;
                }

                List<DataGridCell> newDatagrd_id = new List<DataGridCell>();
                List<DataGridCell> Olddatagrd_id = new List<DataGridCell>();
                
                #region Peyda kerden om Selusha
                for (int row = 0; row < new_datagrid.Items.Count; row++)
                {
                    for (int column = 0; column < new_datagrid.Columns.Count; column++)
                    {
                        newDatagrd_id.Add(GetCell(row, column, new_datagrid));
                        if (old_datagrid.Items.Count > row)
                            Olddatagrd_id.Add(GetCell(row, column, old_datagrid));
                    }
                }
                #endregion
                #region Baresi Mogaiert
                for (int i = 0; i < newDatagrd_id.Count; i++)
                {
                    if (newDatagrd_id[i] != null && newDatagrd_id[i].Content is TextBlock)
                    {
                        if (Olddatagrd_id.Count > i && Olddatagrd_id[i]?.Content is TextBlock && (newDatagrd_id[i].Content as TextBlock).Text != (Olddatagrd_id[i].Content as TextBlock).Text)
                            newDatagrd_id[i].Background = Brushes.Pink;
                    }
                    if (newDatagrd_id[i] != null && !(Olddatagrd_id.Count > i))
                        newDatagrd_id[i].Background = Brushes.Pink;

                }
                #endregion
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex); }
        }

        #endregion

        #region  GetRow, And GetCell For DataGgrid

        public DataGridCell GetCell(int row, int column, DataGrid dataGrid1)
        {
            // Returns null when the row container or its cells presenter cannot be produced; the
            // cell itself may still be null if it stays virtualized after scrolling.
            var rowContainer = GetRow(row, dataGrid1);
            if (rowContainer != null)
            {
                var presenter = GetVisualChild<
                System.Windows.Controls.Primitives.DataGridCellsPresenter>(rowContainer);
                if (presenter != null)
                {
                    // try to get the cell but it may possibly be virtualized
                    var cell = (DataGridCell)presenter.
                    ItemContainerGenerator.
                    ContainerFromIndex(column);
                    if (cell == null)
                    {
                        // now try to bring into view and retreive the cell
                        dataGrid1.ScrollIntoView(rowContainer,
                        dataGrid1.Columns[column]);
                        cell =
                        (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(column);

                    }
                    return cell;
                }
            }
            return null;
        }

        public DataGridRow GetRow(int index, DataGrid dataGrid1)
        {
            // ContainerFromIndex is null for rows not realized by virtualization. UpdateLayout and
            // ScrollIntoView realize the row, moving the grid's scroll position as a side effect.
            // index must be below Items.Count or Items[index] throws.
            var row = (DataGridRow)dataGrid1.ItemContainerGenerator.ContainerFromIndex(index);
            if (row == null)
            {

                dataGrid1.UpdateLayout();
                dataGrid1.ScrollIntoView(dataGrid1.Items[index]);
                row = (DataGridRow)dataGrid1.ItemContainerGenerator.
                ContainerFromIndex(index);
            }
            return row;
        }

        public static T GetVisualChild<T>(Visual parent) where T : Visual
        {
            T child = default(T);
            // Depth-first: a child's whole subtree is searched before its next sibling, and the
            // first match ends the search; the result stays null when nothing matches.
            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < numVisuals; i++)
            {
                Visual v = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = v as T;
                if (child == null)
                {
                    child = GetVisualChild<T>(v);
                }
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }
        #endregion
        public static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
        {

            if (depObj != null)
            {
                // Lazy pre-order walk: each match is yielded before its descendants, and a null
                // root yields nothing. Matching children are still descended into, so nested
                // controls of the same type are all returned.
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);

                    if (child != null && child is T)
                    {
                        yield return (T)child;
                    }

                    foreach (T childOfChild in FindVisualChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
            }
        }
        #endregion
    }
}
