/*
 * Lets the user key in accounting rows in a grid backed by an in-memory list, beginning with one
 * empty row and appending another whenever Enter is pressed in the last visible column. Moving
 * focus into a column drives the work: the coding column opens an account search dialog, the float
 * column opens a customer search, and the debtor and creditor cells are skipped once the other
 * amount is nonzero. Each dialog result is written into the selected row, and the grid is then
 * refreshed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Data;
using System.Windows;
using System.Windows.Input;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using Microsoft.Win32;
using System.Data.SqlClient;
using DataBase;
using DevExpress.Xpf.Grid;
using System.Transactions;

using SharedDLL.fld_ControlClass.fld_AccountDocument;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Register
{
    /// <summary>
    /// Interaction logic for ucRegisterAccountingDev.xaml
    /// </summary>
    public partial class ucRegisterAccountingDev : UserControl
    {

        /// <summary>
        /// Rows shown in the grid; each has a Row number used to find it again after a dialog
        /// closes.
        /// </summary>
        List<csRegisterAccountingDev> Details = new List<csRegisterAccountingDev>();


        public ucRegisterAccountingDev()
        {
            InitializeComponent();
            Load();
        }
        #region --- Load
        void Load()
        {
            AddNewRow();
        }
        #endregion
        #region --- AddNewRow

        /// <summary>
        /// The new row number is the current maximum plus one, so rows 1, 2 and 5 give 6, and an
        /// empty list gives 1.
        /// </summary>
        void AddNewRow()
        {
            csRegisterAccountingDev item = new csRegisterAccountingDev
            {
                Row = Details.Any() ? Details.Max(p => p.Row) + 1 : 1
            };
            Details.Add(item);
            // The list raises no change events, so the source is cleared and set again to make the
            // grid show the added row.
            grdAccounting.ItemsSource = null;
            grdAccounting.ItemsSource = Details;
            grdAccounting.SelectedItem = item;
            (grdAccounting.View as TableView).DataControl.CurrentColumn = colCoding;
        }
        #endregion

        private void grdAccounting_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            #region --
            if (e.Key == Key.Return)
            {
                // Only the last visible column starts a new row; every other column just moves to
                // the next cell.
                if ((grdAccounting.View as TableView).DataControl.CurrentColumn.VisibleIndex == (grdAccounting.View as TableView).VisibleColumns.Count - 1)
                {
                    var getview = (grdAccounting.View as TableView);
                    var focusrow = getview.FocusedRowHandle;
                    getview.FocusedRowHandle = focusrow + 1;
                    AddNewRow();
                }
                else
                {
                    (grdAccounting.View as TableView).MoveNextCell();
                }
            }
            else if (e.Key == Key.Add)
            {
                // The plus key in the debtor cell appends three zeros to the amount, so 25 becomes
                // 25000, and the key itself is swallowed.
                if (tv1.DataControl.CurrentColumn == colDebtor)
                {
                    e.Handled = true;
                    (tv1.SelectedRows[0] as csRegisterAccountingDev).debtor = long.Parse((grdAccounting.SelectedItem as csRegisterAccountingDev).debtor.ToString() + "000");
                }
            }
            #endregion
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
        }

        private void TableView_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            if(grdAccounting.SelectedItem == null)
                return;

            if (tv1.DataControl.CurrentColumn == colCoding)
            {
                CodingSelect();
                RefreshGrid();
            }
            else if (tv1.DataControl.CurrentColumn == colFloat)
            {
                FloatSelect();
                RefreshGrid();
            }
            else if (tv1.DataControl.CurrentColumn == colDebtor)
            {
                // A row holds only one side: if a creditor amount is already set, the debtor cell
                // is passed over.
                if ((grdAccounting.SelectedItem as csRegisterAccountingDev).creditor != 0)
                    tv1.MoveNextCell();

            }
            else if (tv1.DataControl.CurrentColumn == colCreditor)
            {
                if ((grdAccounting.SelectedItem as csRegisterAccountingDev).debtor != 0)
                    tv1.MoveNextCell();
            }

        }
        #region --- FloatSelect
        private void FloatSelect()
        {
            SharedDLL.fld_Control.fld_SearchControl.ucSearchPrimaryFloatCustomer ucSearchFloats = new SharedDLL.fld_Control.fld_SearchControl.ucSearchPrimaryFloatCustomer();

            Window wSearch = new Window();
            wSearch.Content = ucSearchFloats;
            wSearch.ShowDialog();

            // The row is found again by its Row number, because the dialog has already closed.
            var i = Details.Where(p => p.Row == (grdAccounting.SelectedItem as csRegisterAccountingDev).Row).FirstOrDefault();

            i.customer = ucSearchFloats.SelectedCustomer;
            RefreshGrid();
        }



        #endregion

        private void RefreshGrid()
        {
            var SelectedRowHandles = grdAccounting.GetSelectedRowHandles();
            grdAccounting.RefreshData();
        }
        #region --- CodingSelect
        private void CodingSelect()
        {
            var SelectedRowHandles = grdAccounting.GetSelectedRowHandles();

            var SelectedItem = (grdAccounting.SelectedItem as csRegisterAccountingDev);

            Design.DefinitionsWindows.fld_OperationRegister.fld_Operation.winSearcheAccountName window = new fld_Operation.winSearcheAccountName();
            window.ucParentAccount.IsReport = true;
            window.ShowDialog();

            // The check runs only when an account was picked; a cancelled dialog counts as not in
            // the code config.
            var ShowCodingIntoocodeConfig = window.AccountCoding != null && new SharedDLL.DocumentEngine.OperationLoad.GetCoding().GetCodingInCodeConfig(window.AccountCoding.Coding);

            if (ShowCodingIntoocodeConfig)
            {
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show("این کد در قسمت کدهای اصلی استفاده شده است. از این کدینگ در منوی ثبت عملیات استفاده کنید", "", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                // Codings used in the code config are refused here: the row's coding is cleared
                // and the user is told to use the operation menu.
                SelectedItem.Coding_Coding = 0;
                SelectedItem.Coding = null;
            }
            else
            {
                SelectedItem.Coding = window.AccountCoding;
                // If the dialog closed with nothing chosen, Coding is null and the number falls
                // back to 0.
                SelectedItem.Coding_Coding = window.AccountCoding?.Coding ?? 0;

            }
        }
        #endregion

        private void colDebtor_Validate(object sender, GridCellValidationEventArgs e)
        {
            int i = 0;
            // Text that does not parse leaves i at 0, which passes; only a negative whole number
            // is rejected.
            int.TryParse(e.Value.ToString(), out i);
            if (i < 0)
                e.IsValid = false;
            else e.IsValid = true;
        }
    }
}
