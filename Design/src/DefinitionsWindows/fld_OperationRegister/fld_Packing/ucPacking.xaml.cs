/*
 * Lets the user edit the packing rows of a product in a DevExpress grid that is bound straight to
 * the list passed in, so edits change that list unless it was null or empty and had to be
 * replaced. On load, non-empty captions rename the count, metrazh and total column headers.
 * Pressing Enter moves from cell to cell, and on the second-to-last visible column it moves down
 * and may append a row. Cell validators reject counts and metrazh values that are not positive,
 * and the context menu deletes the selected row.
 */
using SharedDLL.fld_ControlClass.fld_Packing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Packing
{
    /// <summary>
    /// Interaction logic for ucPacking.xaml
    /// </summary>
    public partial class ucPacking : UserControl
    {
        int ProductID = 0;
        List<csPacking> PackingList = null;
        string HeaderUnit1 = null;
        string HeaderUnit2 = null;

        public ucPacking(int _productID, List<csPacking> _packingList, string _headerUnit1, string _headerUnit2)
        {
            ProductID = _productID;
            PackingList = _packingList;
            HeaderUnit1 = _headerUnit1;
            HeaderUnit2 = _headerUnit2;

            InitializeComponent();
        }

        #region Method

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

            if (HeaderUnit1 != "" && HeaderUnit1 != null)
            {
                ColCount.Header = HeaderUnit1;
            }

            if (HeaderUnit2 != "" && HeaderUnit2 != null)
            {
                ColMetrazh.Header = HeaderUnit2;
                colMetrazhKol.Header = "جمع " + HeaderUnit2;
            }

            // A null or empty list is swapped for a new list holding one row numbered 1, so the
            // grid always opens with an editable line.
            if (PackingList == null || PackingList.Any() == false)
            {
                PackingList = new List<csPacking>();
                PackingList.Add(new csPacking() { Row = 1 });
            }
            grdPacking.ItemsSource = PackingList;

            grdPacking.Focus();
        }


        private void grdPacking_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
           
            if (e.Key == Key.Return)
            {
                // Compares with the visible column count minus 2, e.g. with 4 visible columns
                // Enter on index 2 ends the row.
                if (grdPacking.View.DataControl.CurrentColumn.VisibleIndex == (grdPacking.View as DevExpress.Xpf.Grid.TableView).VisibleColumns.Count - 2)
                {
                    DevExpress.Xpf.Grid.TableView Tview = (grdPacking.View as DevExpress.Xpf.Grid.TableView);
                    // Focus moves down before the append, so the new row gets focus only when
                    // AddNewRow actually adds one.
                    Tview.FocusedRowHandle += 1;
                    AddNewRow();
                }
                else
                {
                    grdPacking.View.MoveNextCell();
                }
            }
        }

        private void AddNewRow()
        {
            var source = grdPacking.ItemsSource as List<csPacking>;
            // A row is appended only when every existing row has a positive Count and Metrazh; an
            // empty list passes and gets row 1.
            if (!source.Any(p => p.Count <= 0 || p.Metrazh <= 0))
            {
                // Uses max + 1, not count + 1, so rows 1, 2 and 5 give 6 and numbers stay unique
                // after deletions.
                csPacking newRow = new csPacking() { Row = source.Any() ? source.Max(p => p.Row) + 1 : 1 };
                source.Add(newRow);
                // A plain List raises no change events, so the source is cleared and reassigned to
                // make the grid show the added row.
                grdPacking.ItemsSource = null;
                grdPacking.ItemsSource = source;
                grdPacking.View.DataControl.CurrentColumn = ColCount;
                grdPacking.SelectedItem = newRow;
            }
        }


        private void TableView_ValidateRow(object sender, DevExpress.Xpf.Grid.GridRowValidationEventArgs e)
        {
        }

        private void ColCount_Validate(object sender, DevExpress.Xpf.Grid.GridCellValidationEventArgs e)
        {
            int intValue = 0;
            // Null, non-numeric or decimal text such as "2.5" fails TryParse and leaves 0, which
            // counts as invalid, as do 0 and "-3".
            int.TryParse(e.Value?.ToString(), out  intValue);
            e.IsValid = intValue > 0;
            if (!e.IsValid)
            {
                e.ErrorContent = "تعداد باید بزگتر از صفر باشد";
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
            }
        }
        private void GridColumn_Validate(object sender, DevExpress.Xpf.Grid.GridCellValidationEventArgs e)
        {
            float floatValue = 0;
            // Parsing follows the current culture; "0.5" is valid, while failed parses give 0 and
            // are rejected.
            float.TryParse(e.Value?.ToString(), out  floatValue);
            e.IsValid = floatValue > 0;
            if (!e.IsValid)
            {
                e.ErrorContent = "متراژ باید بزگتر از صفر باشد";
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
            }
        }

        private void mnDelete_Click(object sender, RoutedEventArgs e)
        {
            List<csPacking> source = grdPacking.ItemsSource as List<csPacking>;
            // Remove on a null or missing item just returns false, and remaining Row numbers are
            // not renumbered.
            source.Remove(grdPacking.SelectedItem as csPacking);
            grdPacking.RefreshData();
        }
        #endregion
    }

   
}
