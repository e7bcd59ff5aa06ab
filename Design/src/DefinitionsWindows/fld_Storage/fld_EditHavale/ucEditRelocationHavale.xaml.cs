/*
 * Edits or deletes one saved stock relocation voucher, whose rows move product quantities from a
 * source store to a destination store, inside a WPF user control. A voucher arrives by typed
 * number, through the search dialog or through the read-only constructor. LoadRelocation fills the
 * header controls, the row list lsthavale that backs grdFactor, and lstStore, a snapshot of each
 * row's product, count and both stores as they were loaded. Rows change through keyboard
 * navigation in the grid and through modal dialogs for product, unit and serial choices, and most
 * changes to the rows end by rebinding the grid. EditRelocation validates the rows and passes the
 * loaded header, a new header, the snapshot and the current rows to InsertEditHavaleAndStore;
 * btnDelete_Click passes the loaded id, the snapshot and the rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.Eventing.Reader;
using System.Linq;
using System.Printing;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using DataBase;
using DataBase.Class;
using DataBase.GetFromDatabase;
using Design.Classes;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using RestSharp.Extensions;
using Report.SQLReport.Controls;
using Report.SQLReport.Controls.Product;
using Report.SQLReport.Controls.Storage;
using Report.fld_Report;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.classes;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.classes;
using Microsoft.Windows.Controls;
using DataGrid = System.Windows.Controls.DataGrid;
using FontFamily = System.Windows.Media.FontFamily;
using ClassSettings = DataBase.ClassSettings;
using ClassUserOptions = SharedDLL.fld_ControlClass.classes.ClassUserOptions;
using csProduct = SharedDLL.fld_ControlClass.csProduct;

namespace Design.DefinitionsWindows.fld_Storage.fld_EditHavale
{
    public partial class ucEditRelocationHavale : UserControl
    {
        #region Defintion
        /// <summary>
        /// Supplies RelocationEdit_Load, which returns the rows of a voucher and fills the header
        /// values through ref parameters.
        /// </summary>
        HavaleAndStoreLoad LoadOperationHavale = new HavaleAndStoreLoad();

        /// <summary>
        /// Grid rows. grdFactor.ItemsSource is set to this same list instance, so the handlers
        /// change rows here and then rebind the grid. grdFactor_PreviewKeyDown_1 reads the list
        /// back from ItemsSource before acting on a key.
        /// </summary>
        List<ClassFactorDetail> lsthavale = new List<ClassFactorDetail>();
        Havale havalePrev;
        /// <summary>
        /// Snapshot of the rows as loaded: count, product and both store ids, with null ids turned
        /// into 0. The edit and delete calls receive it next to the current rows, so they get both
        /// the old and the new quantities per store.
        /// </summary>
        List<csStoreProduct> lstStore = new List<csStoreProduct>();
        /// <summary>
        /// Supplies the customer access lists, product selection, the deleted-voucher check and the
        /// print header load.
        /// </summary>
        GetEnterExitProductLoad LoadOperation = new GetEnterExitProductLoad();
        csLanguageManage Lang = new csLanguageManage();
        RepositoryService reposit = new RepositoryService();
        /// <summary>
        /// True puts the control in viewing mode. UserControl_Loaded then skips the check that
        /// disables the buttons when the voucher no longer exists.
        /// </summary>
        bool IsReport = false;
        int havaleIdPrev = 0;
        /// <summary>
        /// Passed to RelocationEdit_Load with every load request.
        /// </summary>
        List<int> lstNoAccessCustomerID;
        decimal? NumberFish = null;
        bool UserCanEdit_op464 = true;
        bool IsSerialSuccssed = true;
        string unit = "";
        int select = 0;
        int FactorID = 0;
        /// <summary>
        /// Passed as the first argument to GetPrintFile by both print menu builders, so the print
        /// menu and the edit-and-print menu are built from the same call.
        /// </summary>
        int atf = 69;
        /// <summary>
        /// Attachments of the loaded voucher. The attachment window may replace this list, and a
        /// successful edit moves its contents to the new record id.
        /// </summary>
        List<csFileAttach> lstFile = new List<csFileAttach>();
        #endregion

        #region Constructor
        /// <summary>
        /// Empty editor. The user picks a voucher by number or search. EditRelocation creates a new
        /// instance of this kind when it opens a fresh screen after a save.
        /// </summary>
        public ucEditRelocationHavale()
        {
            try
            {
                InitializeComponent();
                // Any is false on an empty limit list, so First is only reached when some entry
                // has a customer code; the first entry's access flag then selects GetCustomerTrue
                // or GetCustomerFalse.
                if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) &&
                    SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
                {
                    lstNoAccessCustomerID = LoadOperation.GetCustomerTrue();
                }
                else if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) &&
                         SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
                {
                    lstNoAccessCustomerID = LoadOperation.GetCustomerFalse();
                }

                lstNoAccessCustomerID = LoadOperation.Check_LimitAccess();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Opens one voucher for viewing: it is loaded by id, then the number, date and grid are
        /// locked and every save, delete, search and close button is hidden. _IsReport only
        /// controls the deleted-voucher check in UserControl_Loaded.
        /// </summary>
        public ucEditRelocationHavale(int _idhavale , decimal Number, bool _IsReport = false)
        {
            try
            {
                InitializeComponent();

                if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) &&
                    SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
                {
                    lstNoAccessCustomerID = LoadOperation.GetCustomerTrue();
                }
                else if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) &&
                         SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
                {
                    lstNoAccessCustomerID = LoadOperation.GetCustomerFalse();
                }

                lstNoAccessCustomerID = LoadOperation.Check_LimitAccess();

                // Written before LoadRelocation because the load receives the trimmed box text
                // along with the id. "#,##" groups thousands with the current culture's separator,
                // so 1500 shows as 1,500, and 0 gives an empty string.
                txtNunber.Text = Number.ToString("#,##");

                // A successful load replaces the number text with the number stored on the
                // voucher.
                LoadRelocation(_idhavale);
                txtNunber.IsReadOnly = true;
                dtpDate.IsEnabled = false;
                grdFactor.IsReadOnly = true;

                // Set after the load but before the Loaded event, which is the only place in this
                // control that reads the flag.
                IsReport = _IsReport;

                splbtnEditPrint.Visibility = Visibility.Collapsed;
                btnClose.Visibility = Visibility.Collapsed;
                btnDelete.Visibility = Visibility.Collapsed;
                btnEditClose.Visibility = Visibility.Collapsed;
                btnEditNext.Visibility = Visibility.Collapsed;
                stpEditPrint.Visibility = Visibility.Collapsed;
                btnSearch.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion

        #region Method

        #region load , add , insert , delete , Update

        /// <summary>
        /// Loads a voucher into the screen. idfactor 0 is the value used by the Return key in the
        /// number box; in that case the trimmed number text is the other key passed to the load. A
        /// denied access check returns before anything on the screen changes.
        /// </summary>
        private void LoadRelocation(int idfactor = 0)
        {
            try
            {
                if (!ClassSettings.CheckAccessUser((int) EventsControlName.fld_EditlRelocationHavale))
                {
                    csAsanMessageBox.Show(
                        Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به مشاهده این قسمت را ندارید"),
                       Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK,
                        MessageBoxImage.Asterisk);
                    return;
                }

                // Placeholders that RelocationEdit_Load overwrites through ref. They keep these
                // initial values only if the call leaves them untouched.
                Havale _havale = new Havale();
               DateTime? datepayment = DateTime.Now;
               string description = "";
               string number = "";
                decimal? numberfish = 0;
                lsthavale = LoadOperationHavale.RelocationEdit_Load(idfactor, txtNunber.Text.Trim(), lstNoAccessCustomerID,
                    ref datepayment, ref description, ref number, ref numberfish, ref _havale);
               
                // A null result takes the else branch. That branch only clears the grid: the
                // header boxes, havalePrev and lstStore keep what the previous voucher set.
                if (lsthavale != null)
                {
                    havaleIdPrev = _havale.Havale_ID;
                    // Vouchers dated before the last allowed edit time can be viewed but not
                    // saved; EditRelocation checks this flag. The flag is set again for each
                    // voucher loaded on this screen.
                    UserCanEdit_op464 = true;
                    // A null value from GetLastEditOperation means no limit applies, and the flag
                    // stays true.
                    var lastEditTime = new GetFactorForLoad().GetLastEditOperation();
                    if (lastEditTime != null)
                    {
                        if (_havale.Havale_Date < lastEditTime)
                        {
                            UserCanEdit_op464 = false;
                        }
                    }

                    // Enables the same controls that UserControl_Loaded disables for a voucher
                    // that no longer exists, so that loading another voucher turns them back on.
                    grdFactor.IsEnabled = true;
                    btnEditNext.IsEnabled = true;
                    splbtnPrint.IsEnabled = true;
                    btnEditClose.IsEnabled = true;
                    splbtnEditPrint.IsEnabled = true;
                    btnDelete.IsEnabled = true;

                    dtpDate.SelectedDateTime = datepayment;
                    txtDesc.Text = description;
                    txtNunber.Text = number;
                    NumberFish = numberfish;
                    havalePrev = _havale;
                    // Clears the binding first. Reassigning the same List to ItemsSource would
                    // otherwise not redraw the rows, because List<T> raises no change
                    // notifications.
                    UpdateLayoutDataGrid();
                    grdFactor.ItemsSource = lsthavale;

                    // Finds the user who registered the voucher by Havale_USID. When no user
                    // matches, the label is left empty.
                    var _user =
                        reposit.GetUser()
                            .Where(w => w.Users_ID == _havale.Havale_USID)
                            .FirstOrDefault();
                    txbUserName.Text = _user != null
                        ? _user.Users_Name + " " + _user.Users_Family + " (" + _user.Users_UserName + ") "
                        : "";
                    // HH gives a 24-hour clock, so an afternoon time such as 2:05 shows as 14:05.
                    // A null registration time leaves the label empty.
                    txbDateSet.Text = _havale.Havale_DateSet == null ? "" : _havale.Havale_DateSet.Value.ToString("yyyy/MM/dd - HH:mm");
                    // Copies the values into new objects at load time, so later edits to the grid
                    // rows do not change this snapshot.
                    lstStore = lsthavale.Select(
                        s => new csStoreProduct
                        {
                            Count = s.FactorDetail_Count,
                            ProductID = s.FactorDetail_ProductID ?? 0,
                            storeID1 = s.FactorDetail_StoreID ?? 0,
                            StoreID2 = s.FinalStoreID ?? 0
                        }).ToList();

                    // The attachment calls in this control all pass 39, together with the voucher
                    // id.
                    lstFile = new ClassAttachmentFile().LoadFileAttach(_havale.Havale_ID, 39);
                }
                else
                {
                    UpdateLayoutDataGrid();
                    UpdateLayoutDataGrid();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Appends an empty row, rebinds the grid, then hides the add control on the row that was
        /// last before this one.
        /// </summary>
        private void AddNewRow()
        {
            try
            {
                ClassFactorDetail c = new ClassFactorDetail();

                lsthavale.Add(c);
                UpdateLayoutDataGrid();
                grdFactor.ItemsSource = lsthavale;

                // Sets the shared static quantity to 1 before the new row is edited. unit_Closing
                // reads this value when the unit dialog closes.
                fld_OperationRegister.fld_SellBuy.Factor.MegdarKala = 1;
                //Visibility add button

                lsthavale[lsthavale.Count - 2].visible = Visibility.Collapsed;

                // Selects the new last row. The current cell and edit mode are set later by the
                // queued action below.
                grdFactor.Focus();
                grdFactor.SelectedIndex = grdFactor.Items.Count - 1;
                // Queued on the dispatcher so that it runs after the rebind has finished. It then
                // starts editing the column at display index 2 of the new row.
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem,
                        grdFactor.Columns.Where(w => w.DisplayIndex == 2).FirstOrDefault());
                    grdFactor.Focus();
                    grdFactor.BeginEdit();
                }));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Replaces in-grid editing with dialogs. Product columns open the product search, the
        /// count column opens the unit dialog when the row has more than one unit, and the serial
        /// column opens the serial entry window.
        /// </summary>
        private void grdFactor_BeginningEdit_1(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                if (e.Column == colPrCode || e.Column == colPrName)
                {
                    // The dialog's Closing handler, Product_Closing, writes the chosen product
                    // into the row before ShowDialog returns.
                    winSearchProduct win = new winSearchProduct(0, false, 0, true, true);
                    win.Closing += Product_Closing;
                    win.SearchProduct.TreeDevSelectProduct(0);
                    win.ShowDialog();

                    // Stores the search window's final size under the fld_SearchProduct key once
                    // the dialog has closed.
                    new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(win.Width), Convert.ToInt32(win.Height),
                        (int) ITController.fld_SearchProduct);
                }
                else if (e.Column == colPrCount)
                {
                    if (grdFactor.SelectedItem != null)
                    {
                        // True when at least two of the three unit ids are nonzero. For example,
                        // unit1 5, unit2 0 and unit3 7 opens the dialog, while only unit1 set does
                        // not. The last group repeats the first pair and adds no case.
                        if ((e.Row.Item as ClassFactorDetail).unit1 != 0 &&
                            (e.Row.Item as ClassFactorDetail).unit2 != 0 ||
                            (e.Row.Item as ClassFactorDetail).unit1 != 0 &&
                            (e.Row.Item as ClassFactorDetail).unit3 != 0 ||
                            (e.Row.Item as ClassFactorDetail).unit2 != 0 &&
                            (e.Row.Item as ClassFactorDetail).unit3 != 0 ||
                            (e.Row.Item as ClassFactorDetail).unit1 != 0 &&
                            (e.Row.Item as ClassFactorDetail).unit2 != 0 &&
                            (e.Row.Item as ClassFactorDetail).unit3 != 0)
                        {
                            WinUnitProductxaml w =
                                new WinUnitProductxaml(e.Row.Item as ClassFactorDetail);
                            w.Closing += unit_Closing;
                            w.ShowDialog();
                        }
                    }
                }
                else if (e.Column == colSerial)
                {
                    // The window reports through IsSerialSuccssed when it is constructed, before
                    // it is shown.
                    winInsertSerials win = new winInsertSerials(grdFactor.SelectedItem as ClassFactorDetail,
                        (int) OperationId.RelocationStorage, out IsSerialSuccssed);
                    win.Closing += serial_Closing;
                    win.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Moves the current cell after the serial window closes. On display index 9 it goes back
        /// to the first column without editing; otherwise it moves to the next column that is not
        /// collapsed and starts editing it.
        /// </summary>
        private void serial_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                // Display index 9 is handled as the end of the row here and in unit_Closing.
                if (grdFactor.CurrentCell.Column.DisplayIndex == 9)
                {
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem,
                            grdFactor.Columns[0]);
                        grdFactor.Focus();
                    }));
                }
                else
                {
                    // Skips collapsed columns. For example, from index 6 with columns 7 and 8
                    // collapsed, nextindex ends at 9. The bound Count - 1 keeps the index inside
                    // the column collection.
                    int nextindex = grdFactor.CurrentCell.Column.DisplayIndex + 1;
                    while (nextindex < grdFactor.Columns.Count - 1 &&
                           grdFactor.Columns[nextindex].Visibility == Visibility.Collapsed)
                    {
                        nextindex++;
                    }

                    // If the search ends on column 9 and that column is collapsed, focus goes back
                    // to the first column instead of a hidden cell.
                    if (nextindex == 9 && grdFactor.Columns[nextindex].Visibility == Visibility.Collapsed)
                    {
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem,
                                grdFactor.Columns[0]);
                            grdFactor.Focus();
                        }));
                    }
                    else
                    {
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem,
                                grdFactor.Columns.Where(w => w.DisplayIndex == nextindex).FirstOrDefault());

                            grdFactor.Focus();
                            grdFactor.BeginEdit();
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// After the unit dialog closes, writes its quantity and unit into the selected row,
        /// recomputes the displayed count, rebinds the grid and moves to the next cell as
        /// serial_Closing does.
        /// </summary>
        private void unit_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                // The selection index is saved because the rebind below resets the grid's
                // selection.
                int selectedItem = grdFactor.SelectedIndex;
                for (int i = 0; i < lsthavale.Count; i++)
                {
                    if (grdFactor.SelectedIndex == i)
                    {
                        // A positive shared quantity replaces the row count, while 0 or less keeps
                        // the old count. The shared value is reset to 0 afterwards, so a later
                        // close without a new value changes nothing.
                        lsthavale[i].FactorDetail_Count = fld_OperationRegister.fld_SellBuy.Factor.MegdarKala > 0
                            ? fld_OperationRegister.fld_SellBuy.Factor.MegdarKala
                            : lsthavale[i].FactorDetail_Count;
                        // selectedItem equals i inside this branch, so this recomputes the row
                        // that was just changed.
                        CalcuteCount(lsthavale[selectedItem]);
                        lsthavale[i].FactorDetail_Unit = this.unit;
                        fld_OperationRegister.fld_SellBuy.Factor.MegdarKala = 0;
                    }
                }

                // Rebinding makes the grid show the changed count and unit.
                UpdateLayoutDataGrid();
                grdFactor.ItemsSource = lsthavale;
                grdFactor.SelectedIndex = selectedItem;

                if (grdFactor.CurrentCell.Column.DisplayIndex == 9)
                {
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem,
                            grdFactor.Columns[0]);
                        grdFactor.Focus();
                    }));
                }
                else
                {
                    int nextindex = grdFactor.CurrentCell.Column.DisplayIndex + 1;
                    while (nextindex < grdFactor.Columns.Count - 1 &&
                           grdFactor.Columns[nextindex].Visibility == Visibility.Collapsed)
                    {
                        nextindex++;
                    }

                    if (nextindex == 9 && grdFactor.Columns[nextindex].Visibility == Visibility.Collapsed)
                    {
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem,
                                grdFactor.Columns[0]);
                            grdFactor.Focus();
                        }));
                    }
                    else
                    {
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem,
                                grdFactor.Columns.Where(w => w.DisplayIndex == nextindex).FirstOrDefault());

                            grdFactor.Focus();
                            grdFactor.BeginEdit();
                        }));
                    }
                }

                // The selection is set again after the queued navigation has been scheduled.
                grdFactor.SelectedIndex = selectedItem;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Puts the product chosen in the search dialog into the selected row. Nothing happens when
        /// no product was chosen or its id is not positive.
        /// </summary>
        private void Product_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                csProduct cProduct = (sender as winSearchProduct).SearchProduct.SelectedProduct;

                if (cProduct != null && cProduct.Product_ID > 0)
                {
                    // Three special product codes cannot be moved between stores. The method
                    // returns with a warning and the row is left unchanged.
                    if (cProduct.Product_Code == (long) ProductSpecialCode.Particular ||
                        cProduct.Product_Code == (long) ProductSpecialCode.ProductUsed ||
                        cProduct.Product_Code == (long) ProductSpecialCode.Lost)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.ThisProductNotTranslate",
                                "کالای مورد نظر قابل جابجایی نمی باشد"),
                            Lang.ChangLanguage("Message.Warning", "هشدار"),
                            MessageBoxButton.OK,
                            MessageBoxImage.Warning);

                        return;
                    }

                    // The row index is read before the rebind clears the selection, then used to
                    // fill the row and to select it again.
                    var selectedItem = grdFactor.SelectedIndex;

                    //Update visible button row manage in last row
                    LoadOperation.RelocationEdit_ProductClosing(cProduct, lsthavale, selectedItem);

                    UpdateLayoutDataGrid();
                    grdFactor.ItemsSource = lsthavale;
                    grdFactor.SelectedIndex = selectedItem;

                    // After a product is chosen, editing continues at display index 4.
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem,
                            grdFactor.Columns.Where(w => w.DisplayIndex == 4).FirstOrDefault());

                        grdFactor.Focus();
                        grdFactor.BeginEdit();
                    }));

                    grdFactor.SelectedIndex = selectedItem;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// When a row container unloads and the grid has more than one item, the last row's visible
        /// flag is set back to Visible and the grid is rebound.
        /// </summary>
        private void grdFactor_UnloadingRow_1(object sender, DataGridRowEventArgs e)
        {
            if (grdFactor.Items.Count > 1)
            {
                lsthavale[lsthavale.Count - 1].visible = Visibility.Visible;
                UpdateLayoutDataGrid();
                grdFactor.ItemsSource = lsthavale;
            }
        }
        /// <summary>
        /// Enter and Left arrow navigation. It steps to the next display column and skips collapsed
        /// or read-only columns through recursion. On the add column it appends a row. Past the
        /// last column it wraps to the next row at display index 2, or to the first column of the
        /// last row.
        /// </summary>
        private void GoToNextCell()
        {
            try
            {
                if (grdFactor.SelectedItem != null && grdFactor.CurrentCell != null)
                {
                    int maxDisplayIndex = grdFactor.Columns.Count;
                    // The add column is checked before the index test, so reaching it by Enter
                    // appends a row instead of moving on.
                    if (grdFactor.CurrentCell.Column == colAdd)
                    {
                        AddNewRow();
                    }
                    else if (grdFactor.CurrentCell.Column.DisplayIndex < maxDisplayIndex - 1)
                    {
                        int Nextindex = grdFactor.CurrentCell.Column.DisplayIndex + 1;
                        var NextCoulmn =
                            grdFactor.Columns.Where(w => w.DisplayIndex == Nextindex).FirstOrDefault();
                        // The skipped column becomes the current cell before the recursion, so the
                        // next call measures from it. With columns 3 and 4 read-only and 5
                        // editable, a move from 2 ends editing on 5.
                        if (NextCoulmn.Visibility == Visibility.Collapsed ||
                            NextCoulmn.IsReadOnly)
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem,
                                NextCoulmn);
                            GoToNextCell();
                        }
                        else
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem,
                                NextCoulmn);
                            grdFactor.Focus();
                            grdFactor.BeginEdit();
                        }
                    }
                    else if (grdFactor.SelectedIndex == grdFactor.Items.Count - 1)
                    {
                        // On the last display column of the last row, the cell moves to the first
                        // column without starting an edit.
                        grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem,
                            grdFactor.Columns[0]);
                        grdFactor.Focus();
                    }
                    else
                    {
                        // For any other row, the next row is selected and editing resumes at
                        // display index 2, the column where new rows start.
                        grdFactor.SelectedIndex++;
                        grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem,
                            grdFactor.Columns.Where(w => w.DisplayIndex == 2).FirstOrDefault());
                        grdFactor.Focus();
                        grdFactor.BeginEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Right arrow navigation back through the row. It does not go below display index 2. If
        /// every column between is skipped, the current cell stops at index 2 without editing: from
        /// 4 with 3 and 2 read-only, it rests on 2.
        /// </summary>
        private void GoToPreviousCell()
        {
            try
            {
                if (grdFactor.SelectedItem != null && grdFactor.CurrentCell != null)
                {
                    int maxDisplayIndex = grdFactor.Columns.Count;
                    if (grdFactor.CurrentCell.Column.DisplayIndex > 2)
                    {
                        int PreviousInex = grdFactor.CurrentCell.Column.DisplayIndex - 1;
                        var Previouscoulmn =
                            grdFactor.Columns.Where(w => w.DisplayIndex == PreviousInex).FirstOrDefault();
                        if (Previouscoulmn.Visibility == Visibility.Collapsed ||
                            Previouscoulmn.IsReadOnly)
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem,
                                Previouscoulmn);
                            GoToPreviousCell();
                        }
                        else
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem,
                                Previouscoulmn);
                            grdFactor.Focus();
                            grdFactor.BeginEdit();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void grdFactor_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                // Takes the row list back from the grid, so the key handling works on the rows
                // that are shown.
                lsthavale = grdFactor.ItemsSource as List<ClassFactorDetail>;
                if (e.Key == Key.Return)
                {
                    GoToNextCell();
                    e.Handled = true;
                }
                else if (e.Key == Key.Left)
                {
                    // Left arrow moves forward and Right arrow moves back, through the same
                    // navigation methods as Enter.
                    GoToNextCell();
                    e.Handled = true;
                }
                else if (e.Key == Key.Right)
                {
                    GoToPreviousCell();
                    e.Handled = true;
                }
                else if (e.Key == Key.Insert)
                {
                    AddNewRow();
                }
                else if (e.Key == Key.Delete)
                {
                    // BeginEdit returns false when the current cell cannot enter edit mode. Only
                    // then is the row deleted; on an editable cell, Delete starts editing instead.
                    if (grdFactor.BeginEdit() == false)
                    {
                        DeleteRow();
                        e.Handled = true;
                    }
                }
                else if ((e.Key == Key.Escape) &&
                         !lsthavale[grdFactor.Items.Count - 1].FactorDetail_ProductCode.HasValue &&
                         grdFactor.Items.Count > 1)
                {
                    // Escape removes the last row if it has no product code and another row
                    // remains, then shows the add control on the new last row. Errors here are
                    // shown in raw message boxes instead of the shared exception handler.
                    try
                    {
                        lsthavale.Remove(lsthavale[grdFactor.Items.Count - 1]);
                        lsthavale[grdFactor.Items.Count - 1].visible = Visibility.Visible;
                        grdFactor.CancelEdit();
                        grdFactor.CommitEdit();
                        grdFactor.ItemsSource = null;
                        grdFactor.ItemsSource = lsthavale;
                        e.Handled = true;
                    }
                    catch (Exception ex)
                    {
                        System.Windows.MessageBox.Show(ex.Message);
                        System.Windows.MessageBox.Show(ex.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Removes the selected row from the bound list and rebinds the grid.
        /// </summary>
        private void DeleteRow()
        {
            try
            {
                // Requires at least two rows, so deleting never leaves the grid empty.
                if (grdFactor.SelectedIndex > -1 && grdFactor.Items.Count > 1)
                {
                    grdFactor.CancelEdit();
                    List<ClassFactorDetail> lst = grdFactor.ItemsSource as List<ClassFactorDetail>;
                    lst.Remove(lst[grdFactor.SelectedIndex]);
                    // The row that is now last shows the add control again.
                    lst[lst.Count - 1].visible = Visibility.Visible;
                    grdFactor.CancelEdit();
                    grdFactor.ItemsSource = null;
                    grdFactor.ItemsSource = lst;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// After a cell edit, copies values into the row's stored fields. A store column left empty
        /// in a row takes the store of the row above.
        /// </summary>
        private void grdFactor_CellEditEnding_1(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                if (grdFactor.SelectedIndex > -1)
                {
                    var findex = grdFactor.SelectedIndex;

                    if (e.Column == colPrUnit)
                    {
                        // The chosen unit's id becomes the row's product unit.
                        lsthavale[findex].FactorDetail_ProductUnit = lsthavale[findex].selectUnit.idUnit;
                    }

                    // The count shown in the grid becomes the stored count for the row.
                    if (e.Column == colPrCount)
                        lsthavale[findex].FactorDetail_Count = lsthavale[findex].DisplayCount;
                    else if (e.Column == colFirstStore && findex > 0 && lsthavale[grdFactor.SelectedIndex].FactorDetail_StoreID == null &&
                             lsthavale[grdFactor.SelectedIndex - 1].FactorDetail_StoreID != null)
                    {
                        // Copies the id, name and selected store together so the three stay
                        // consistent. For example, if row 0 has source store A and row 1 is left
                        // empty, row 1 also gets A. Row 0 has no row above and is not filled.
                        lsthavale[findex].FactorDetail_StoreID = lsthavale[findex - 1].FactorDetail_StoreID;
                        lsthavale[findex].FactorDetail_StoreName = lsthavale[findex - 1].FactorDetail_StoreName;
                        lsthavale[findex].SelectedStore = lsthavale[findex - 1].SelectedStore;
                        UpdateLayoutDataGrid();
                    }
                    else if (e.Column == colFinalStore && findex > 0 && lsthavale[findex].FinalStoreID == null &&
                             lsthavale[findex - 1].FinalStoreID != null)
                    {
                        // The same fill from the row above, for the destination store.
                        lsthavale[findex].FinalStoreID = lsthavale[findex - 1].FinalStoreID;
                        lsthavale[findex].FinalStoreName = lsthavale[findex - 1].FinalStoreName;
                        lsthavale[findex].SelectedFinalStore = lsthavale[findex - 1].SelectedFinalStore;
                        UpdateLayoutDataGrid();
                    }

                    // The selection is restored because the rebind clears it.
                    grdFactor.ItemsSource = lsthavale;
                    grdFactor.SelectedIndex = findex;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void btnAdd_Click_1(object sender, RoutedEventArgs e)
        {
            AddNewRow();
        }
        #endregion

        #region Storage
        /// <summary>
        /// Opens the source store list on the first row, or when the row above has no source store.
        /// When the row above has one, the list stays closed because grdFactor_CellEditEnding_1
        /// copies that store down.
        /// </summary>
        private void cmbFirstStorage_Loaded_1(object sender, RoutedEventArgs e)
        {
            if (grdFactor.SelectedIndex > 0)
            {
                if (lsthavale[grdFactor.SelectedIndex - 1].FactorDetail_StoreID == null)
                {
                    (sender as ComboBox).IsDropDownOpen = true;
                }
            }
            else if (grdFactor.SelectedIndex == 0)
            {
                (sender as ComboBox).IsDropDownOpen = true;
            }
        }
        /// <summary>
        /// Focus moves into the list so the user can pick a store with the keyboard as soon as it
        /// opens.
        /// </summary>
        private void lsvFirstStore_Loaded_1(object sender, RoutedEventArgs e)
        {
            (sender as ListView).Focus();
        }
        /// <summary>
        /// Writes the picked store into the selected row. The loop only matches when the selected
        /// index lies inside the list, so an index of -1 writes nothing.
        /// </summary>
        private void lsvFirstStore_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            if ((sender as ListView).SelectedIndex > -1)
            {
                for (int i = 0; i < lsthavale.Count; i++)
                {
                    if (grdFactor.SelectedIndex == i)
                    {
                        lsthavale[i].FactorDetail_StoreID =
                            ((sender as ListView).SelectedItem as ClassFactorDetail.StoreProduct).StoreID;
                        lsthavale[i].FactorDetail_StoreName =
                            ((sender as ListView).SelectedItem as ClassFactorDetail.StoreProduct).StoreName;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Same rule as the source store list, based on the destination store of the row above.
        /// </summary>
        private void cmbFinalStorage_Loaded_1(object sender, RoutedEventArgs e)
        {
            if (grdFactor.SelectedIndex > 0)
            {
                if (lsthavale[grdFactor.SelectedIndex - 1].FinalStoreID == null)
                {
                    (sender as ComboBox).IsDropDownOpen = true;
                }
            }
            else if (grdFactor.SelectedIndex == 0)
            {
                (sender as ComboBox).IsDropDownOpen = true;
            }
        }
        private void lsvFinalStore_Loaded_1(object sender, RoutedEventArgs e)
        {
            (sender as ListView).Focus();
        }
        /// <summary>
        /// Writes the picked destination store into the selected row, using the same index match as
        /// the source store list.
        /// </summary>
        private void lsvFinalStore_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if ((sender as ListView).SelectedIndex > -1)
                {
                    for (int i = 0; i < lsthavale.Count; i++)
                    {
                        if (grdFactor.SelectedIndex == i)
                        {
                            lsthavale[i].FinalStoreID =
                                ((sender as ListView).SelectedItem as ClassFactorDetail.StoreProduct).StoreID;
                            lsthavale[i].FinalStoreName =
                                ((sender as ListView).SelectedItem as ClassFactorDetail.StoreProduct).StoreName;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion

        #region serial
        /// <summary>
        /// Checking the box lets the serial column open winInsertSerials through
        /// grdFactor_BeginningEdit_1; unchecking it makes the column read-only again.
        /// </summary>
        private void chkActive_Checked_1(object sender, RoutedEventArgs e)
        {
            colSerial.IsReadOnly = false;
        }
        private void chkActive_Unchecked_1(object sender, RoutedEventArgs e)
        {
            colSerial.IsReadOnly = true;
        }
        #endregion

        #region Button Operation
        /// <summary>
        /// Saves the screen as an edit of the loaded voucher. type 1 opens a fresh editor, type 2
        /// closes the control, and type 3 closes it, may open a fresh editor, then prints with
        /// fileName. Checks run in order: access, date, edit-date limit, then every row; the first
        /// failure shows a message and returns.
        /// </summary>
        private void EditRelocation(int type, string fileName ="")
        {
            try
            {
                if (grdFactor.Items.Count > 0)
                {
                    // Access is checked only when the grid has rows; with no rows the method does
                    // nothing.
                    var opId = (int)EventsControlName.fld_EditlRelocationHavale;
                    if (!ClassSettings.CheckAccessUser(opId))
                    {
                        csAsanMessageBox.Show(
                            Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                           Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK,
                            MessageBoxImage.Asterisk);
                        return;
                    }

                    if (dtpDate.SelectedDateTime == null)
                    {
                        csAsanMessageBox.Show(
                            Lang.ChangLanguage("Message.FirstSelectDate", "لطفاً ابتدا تاریخ را مشخص کنید"),
                            Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK,
                            MessageBoxImage.Warning);
                        return;
                    }

                    // Set by LoadRelocation when the voucher date is earlier than the last allowed
                    // edit time.
                    if (!UserCanEdit_op464)
                    {
                        csAsanMessageBox.Show(
                            Lang.ChangLanguage("Message.LimitedUser",
                                "تاریخ ثبت  کوچکتر از تاریخ مجاز برای ویرایش است"),
                           Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK,
                            MessageBoxImage.Asterisk);
                        return;
                    }
                    // The rows are read from the grid's source, so the validation and the save use
                    // the rows that are shown.
                    List<ClassFactorDetail> lst = new List<ClassFactorDetail>();
                    lst = grdFactor.ItemsSource as List<ClassFactorDetail>;

                    foreach (ClassFactorDetail classFactorDetail in lst)
                    {
                        if (classFactorDetail.FactorDetail_ProductID == 0)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowSelectProduct",
                                    "در تمامی ردیفها باید محصول انتخاب شود"),
                                Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK,
                                MessageBoxImage.Warning);
                            return;
                        }

                        // The count must be positive. For example, 0 or -2 stop the save with a
                        // warning.
                        if (classFactorDetail.FactorDetail_Count == 0 || classFactorDetail.FactorDetail_Count < 0)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowSelectProduct",
                                    "امکان جابه جایی کالا با مقدار صفر و یا کمتر وجود ندارد"),
                                Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK,
                                MessageBoxImage.Warning);
                            return;
                        }

                        if (classFactorDetail.FactorDetail_StoreID == null)
                        {
                            csAsanMessageBox.Show(
                                Lang.ChangLanguage("Message.AllMustSelectedSourceRepository",
                                    "در تمامی ردیفها باید انبار مبدأ انتخاب شود"),
                                Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK,
                                MessageBoxImage.Warning);
                            return;
                        }

                        if (classFactorDetail.FinalStoreID == null)
                        {
                            csAsanMessageBox.Show(
                                Lang.ChangLanguage("Message.AllRowsShouldSelectedDestinationWarehouse",
                                    "در تمامی ردیفها باید انبار مقصد انتخاب شود"),
                                Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK,
                                MessageBoxImage.Warning);
                            return;
                        }

                        // The source store and the destination store of a row must differ.
                        if (classFactorDetail.FactorDetail_StoreID == classFactorDetail.FinalStoreID)
                        {
                            csAsanMessageBox.Show(
                                Lang.ChangLanguage("Message.ThisProductNotTranslate",
                                    "انبار مبدا و مقصد نباید یکسان نباشند"),
                                Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK,
                                MessageBoxImage.Warning);
                            return;
                        }
                    }

                    if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantMovementEdited",
                            "آیا میخواهید این جابجایی ویرایش شود؟"),
                        Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo,
                        MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        // The new header keeps the voucher number of the loaded header; a null
                        // number becomes 0.
                        decimal fish = havalePrev.Havale_FishID ?? 0;
                        // Describes the replacement header. Havale_EditID links it to the loaded
                        // voucher's id, and the date and description come from the screen.
                        Havale _havale = new Havale()
                        {
                            Havale_ReferID = (int)OperationId.RelocationStorage,
                            Havale_USID = ClassDataBaseAsan7.USID,
                            Havale_Date = dtpDate.SelectedDateTime,
                            Havale_Description = txtDesc.Text,
                            Havale_DateSet = DateTime.Now,
                            Havale_FishID = fish,
                            Havale_Recycle = false,
                            Havale_RecycleUSID = SharedClassStatic.USID,
                            Havale_RecycleDateSet = DateTime.Now,
                            Havale_EditID = havalePrev.Havale_ID,
                            Havale_CompanyID = ClassDataBaseAsan7.CompanyID,
                        };

                        string message = "";

                        // Receives the loaded header, the new header, the snapshot taken at load
                        // and the current rows. A positive return value is the id of the saved
                        // record; any other value skips every step below.
                        int editId = new InsertEditHavaleAndStore().EditRelocation(havalePrev, _havale, lstStore, lst, out message);
                        if (editId > 0)
                        {
                            // Attachments move to the new id, so they follow the edited record.
                            new ClassAttachmentFile().EditFileAttach(lstFile, editId, 39,false);
                            new ClassSettings().SaveLog(
                                (int)EventsControlName.fld_EditlRelocationHavale, havalePrev.Havale_ID,
                                havalePrev.Havale_FishID, FactorID);

                            // The voucher number is cast to int and printed with no group
                            // separators, so 1234 shows as "1234". The text is added to any
                            // message returned by the edit call.
                            message += string.Format(Lang.ChangLanguage("Message.RegistrationWasSuccessfulRelocation",
                                    " عملیات جابجایی انبارداری با شماره برگه {0} با موفقیت انجام شد "), ((int)fish).ToString("D0"));

                            csAsanMessageBox.Show(message,
                                Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK,
                                MessageBoxImage.Asterisk);

                            // Only types 1, 2 and 3 change the screen; any other value leaves the
                            // control open after the save.
                            switch (type)
                            {
                                case 1: // Save And Edit New
                                    // Opens a fresh empty editor in place of this one.
                                    ucEditRelocationHavale uIssue = new ucEditRelocationHavale();
                                    StaticVariable.mainWindows.closeWin(this, true);
                                    StaticVariable.mainWindows.openWindowModel(uIssue);

                                    break;
                                case 2: // Save And Close 
                                    StaticVariable.mainWindows.closeWin(this, true);
                                    break;
                                case 3:
                                    StaticVariable.mainWindows.closeWin(this, true);
                                    // The user option can stop the fresh editor from opening.
                                    // Printing runs in either case.
                                    if (!new ClassUserOptions().CheckOption_BooleanValue((int)OptionsUser.NotOpenWindowAfterEdit))
                                    {
                                        ucEditRelocationHavale uIssue2 = new ucEditRelocationHavale();
                                        StaticVariable.mainWindows.openWindowModel(uIssue2);
                                    }
                                    // Prints the record saved under the new id, not the loaded
                                    // one.
                                    PrintRelocation(fileName, editId);
                                    
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void btnEditNext_Click(object sender, RoutedEventArgs e)
        {
            EditRelocation(1);
        }
        private void btnEditClose_Click(object sender, RoutedEventArgs e)
        {
            EditRelocation(2);
        }
        /// <summary>
        /// Deletes the loaded voucher. Access is checked before the row count, and nothing is
        /// deleted without a Yes answer. A successful delete clears the grid and the header boxes
        /// and puts focus back in the number box.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ClassSettings.CheckAccessUser((int)EventsControlName.fld_DeleteRelocationHavale))
                {
                    csAsanMessageBox.Show(
                        Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                       Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK,
                        MessageBoxImage.Asterisk);
                    return;
                }

                if (grdFactor.Items.Count > 0)
                {
                    if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantDeleteMovement",
                            "آیا میخواهید این جابجایی حذف شود؟"),
                        Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo,
                        MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        decimal fish = havalePrev.Havale_FishID ?? 0;
                        List<ClassFactorDetail> lst = new List<ClassFactorDetail>();
                        lst = grdFactor.ItemsSource as List<ClassFactorDetail>;

                        string message = "";
                        
                        // Receives the loaded id, the snapshot taken at load and the current rows.
                        // false skips the log and the clearing of the screen.
                        bool edit = new InsertEditHavaleAndStore().DeleteRelocation(havalePrev.Havale_ID, lstStore, lst, out message);
                        if (edit)
                        {
                            new ClassSettings().SaveLog(
                                (int)EventsControlName.fld_DeleteRelocationHavale, havalePrev.Havale_ID,
                                havalePrev.Havale_FishID);

                            message += string.Format(" عملیات حذف جابجایی انبارداری با شماره برگه  {0} با موفقیت انجام شد ",
                                ((int)fish).ToString("D0"));

                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.RegistrationWasSuccessfulRelocation", message),
                                Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK,
                                MessageBoxImage.Asterisk);

                            // Clears the grid's binding. The header boxes are cleared below, but
                            // havalePrev still refers to the deleted voucher.
                            UpdateLayoutDataGrid();

                            UpdateLayoutDataGrid();
                            txtDesc.Text = "";
                            txtNunber.Text = "";
                            dtpDate.SelectedDateTime = null;
                            txtNunber.Focus();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                StaticVariable.mainWindows.closeWin(this, true);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchA();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Opens the storage report in a modal window in selection mode. A nonzero idEditStorage,
        /// read after the window closes, is loaded with LoadRelocation; 0 leaves the current
        /// voucher on screen.
        /// </summary>
        private void SearchA()
        {
            try
            {

                // Uses the fixed arguments 38 and true.
                UcReportStorageHavale uc = new UcReportStorageHavale(38, true);
                Window win = new Window()
                {
                    WindowStartupLocation = WindowStartupLocation.CenterScreen
                };
                win.FontFamily = FontFamily;
                win.FontSize = FontSize;
                win.Content = uc;
                win.ShowDialog();
                // idEditStorage is read only after ShowDialog has returned.
                if (uc.idEditStorage != 0)
                {
                    LoadRelocation(uc.idEditStorage);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Context-menu delete. Unlike DeleteRow it has no minimum row count and does not set the
        /// add control on the last row.
        /// </summary>
        private void MenuDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdFactor.SelectedIndex > -1)
                {
                    lsthavale.Remove(lsthavale[grdFactor.SelectedIndex]);
                    UpdateLayoutDataGrid();
                    grdFactor.ItemsSource = lsthavale;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Ends any open cell edit, then clears ItemsSource so that the next assignment of the same
        /// list rebuilds the rows. Callers assign lsthavale back afterwards.
        /// </summary>
        private void UpdateLayoutDataGrid()
        {
            grdFactor.CommitEdit();
            grdFactor.CancelEdit();
            grdFactor.ItemsSource = null;
        }
        /// <summary>
        /// Builds the edit-and-print menu from GetPrintFile: each file's button goes into
        /// stpEditPrint, and a click saves with that button's Tag as the file name.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first means a repeated Loaded event rebuilds the menu instead of adding
                // a second copy.
                stpEditPrint.Children.Clear();
                List<csReportFilePrint> lst = new csReportFilePrint().GetPrintFile(atf, "");
                foreach (csReportFilePrint b in lst)
                {
                    stpEditPrint.Children.Add(b.pButton);
                }

                // Every child of the panel gets the click handler, which assumes every child is a
                // Button.
                foreach (var o in stpEditPrint.Children)
                {
                    (o as Button).Click += EditPrint_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Prints one relocation record by id with the given report file. When the header load
        /// returns null, nothing is printed or logged.
        /// </summary>
        private void PrintRelocation(string fileName, int idRelocation)
        {
            try
            {
                Havale fRela = LoadOperation.Relocation_PrintFactorHavale(
                    idRelocation);
                if (fRela != null)
                {
                    List<csFactorDeatailPrint> lstDetailPrint =
                        new csFactorDeatailPrint().FactorDeatailPrintHavale(idRelocation, (int)OperationId.RelocationStorage)
                            .ToList();

                    new csPrintPrepare().PrintStorageRelocationHavale(fileName, "جابجایی کالا", fRela,
                        lstDetailPrint);

                    // The print is logged with the printed record's id and voucher number.
                    new ClassSettings().SaveLog(
                        (int)RptSQlPrintPreview.Storage_StorageTransferReport, fRela.Havale_ID, fRela.Havale_FishID);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        
        /// <summary>
        /// The clicked button's Tag holds the report file name.
        /// </summary>
        private void EditPrint_Click(object sender, RoutedEventArgs e)
        {
            EditRelocation(3, (sender as Button).Tag.ToString());
        }
        /// <summary>
        /// Prints the loaded voucher without saving. Nothing happens until a voucher has been
        /// loaded.
        /// </summary>
        private void Print_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (havalePrev != null)
                {
                    PrintRelocation((sender as Button).Tag.ToString(), havalePrev.Havale_ID);

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Return loads the voucher typed in the box. Page Up opens the search and returns focus to
        /// the box.
        /// </summary>
        private void txtNunber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    LoadRelocation();
                }
                if (e.Key == Key.Prior)
                {
                    SearchA();
                    txtNunber.Focus();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// The split button's main click uses the first file of its drop-down panel. An empty panel
        /// does nothing.
        /// </summary>
        private void splbtnEditPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnEditPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    string FileName =
                        ((splbtnEditPrint.DropDownContent as StackPanel).Children[0] as Button).Tag.ToString();
                    EditRelocation(3, FileName);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Same choice of the first file as the edit-and-print button, but it only prints the
        /// loaded voucher.
        /// </summary>
        private void splbtnPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    string FileName =
                        ((splbtnPrint.DropDownContent as StackPanel).Children[0] as Button).Tag.ToString();
                    if (havalePrev != null) PrintRelocation(FileName, havalePrev.Havale_ID);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion

        #region Unit
        /// <summary>
        /// The unit list opens as soon as its editor is created, so a unit can be chosen without an
        /// extra click.
        /// </summary>
        private void cmbUnitProduct_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ComboBox).IsDropDownOpen = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Closing the unit list recomputes the displayed count for the selected row.
        /// </summary>
        private void cmbUnitProduct_DropDownClosed_1(object sender, EventArgs e)
        {
            try
            {
                if (grdFactor.SelectedIndex > -1)
                {
                    int findex = grdFactor.SelectedIndex;
                    CalcuteCount(lsthavale[findex]);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Converts the stored count into the selected unit. When the product id is 0, the count is
        /// not positive or no unit is selected, the displayed count equals the stored count. A unit
        /// that matches none of the three leaves DisplayCount unchanged.
        /// </summary>
        private void CalcuteCount(ClassFactorDetail factorRow)
        {
            try
            {
                if (factorRow.FactorDetail_ProductID != 0 && factorRow.FactorDetail_Count > 0 &&
                    factorRow.selectUnit != null)
                {
                    if (factorRow.selectUnit.idUnit == factorRow.unit1)//مقدار برم نسبت به واحد اولیه تقسیم بر یک عدد اگر بزرگتر از صفر باشد(نسبت دوم به اولی)*نسبت سوم به دومی 
                    {
                        // Divides by both ratios, with a zero ratio counted as 1. For example, a
                        // count of 120 with ratios 10 and 6 shows 120 / 60 = 2.
                        factorRow.DisplayCount = factorRow.FactorDetail_Count /
                                                 (decimal) ((factorRow.RatioSecondTofirst != 0
                                                                ? factorRow.RatioSecondTofirst
                                                                : 1) *
                                                            (factorRow.RatioThirdToSecond != 0
                                                                ? factorRow.RatioThirdToSecond
                                                                : 1));
                    }
                    else if (factorRow.selectUnit.idUnit == factorRow.unit2)
                    {
                        // Divides by the third-to-second ratio only. The same count of 120 with
                        // ratio 6 shows 20.
                        factorRow.DisplayCount = factorRow.FactorDetail_Count /
                                                 (decimal) (factorRow.RatioThirdToSecond != 0
                                                                ? factorRow.RatioThirdToSecond
                                                                : 1);
                    }
                    else if (factorRow.selectUnit.idUnit == factorRow.unit3)
                    {
                        // For the third unit, the stored count is shown unchanged.
                        factorRow.DisplayCount = factorRow.FactorDetail_Count;
                    }
                }
                else
                {
                    factorRow.DisplayCount = factorRow.FactorDetail_Count;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Up and Down arrows step the selection by one and stop at the first and last items.
        /// </summary>
        private void cmbVisitorDetail_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Up)
                {
                    if ((sender as ComboBox).SelectedIndex > 0)
                    {
                        (sender as ComboBox).SelectedIndex--;
                    }
                }
                else if (e.Key == Key.Down)
                {
                    if ((sender as ComboBox).SelectedIndex < (sender as ComboBox).Items.Count - 1)
                    {
                        (sender as ComboBox).SelectedIndex++;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion

        #region Other
        /// <summary>
        /// Puts the current shortcut key names on the button labels.
        /// </summary>
        private void shortcutKey()
        {
            txbEditNext.Text = KeyboardShortcut.PKEditNext;
            txbEditAndClose.Text = KeyboardShortcut.PKEditClose;
            txbPrint.Text = KeyboardShortcut.PKPrint;
            txbEditPrint.Text = KeyboardShortcut.PKSavePrint;
            txbDelete.Text = KeyboardShortcut.PKDelete;
            txbCancel.Text = KeyboardShortcut.PKClose;
            
        }
        /// <summary>
        /// Runs when the control is shown. It restores the column layout saved under 105, sets the
        /// thread to PersianCulture, focuses the number box and shows the shortcut labels.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new ClassSettings().LoadSettingsDataGrid(grdFactor.Columns.ToList(), 105, false);
                // Set on the UI thread when the control loads. Date and number text produced on
                // this thread after this point uses this culture.
                Thread.CurrentThread.CurrentCulture = new PersianCulture();
                Thread.CurrentThread.CurrentUICulture = new PersianCulture();
                txtNunber.Focus();
                shortcutKey();
                // Applies only when not viewing and a voucher was loaded before the control was
                // shown, which happens through the id constructor.
                if (!IsReport)
                {
                    if (havalePrev != null)
                    {
                        if (havalePrev.Havale_ID > 0)
                        {
                            // A null result means the voucher was already deleted or edited. A
                            // message is shown and the grid and every save, print and delete
                            // button are disabled.
                            AccountingDataContext.Factor fac = LoadOperation.GetCheckExitID(havalePrev.Havale_ID);
                            if (fac == null)
                            {
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoyouwantPayNumber",
                                        "این سند قبلا حذف یا ویرایش شده است"),
                                    Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK,
                                    MessageBoxImage.Asterisk);
                                grdFactor.IsEnabled = false;
                                btnEditNext.IsEnabled = false;
                                splbtnPrint.IsEnabled = false;
                                btnEditClose.IsEnabled = false;
                                splbtnEditPrint.IsEnabled = false;
                                btnDelete.IsEnabled = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void changeFocuse() // Focus Next after press hotkey
        {
            try
            {
                var focusDirection = FocusNavigationDirection.Next;
                var request = new TraversalRequest(focusDirection);
                var elementWithFocus = Keyboard.FocusedElement as UIElement;
                // Moves focus to the next element in tab order. With no focused UIElement, focus
                // stays where it is.
                if (elementWithFocus != null)
                {
                    elementWithFocus.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Builds the print-only menu from the same GetPrintFile call; a click prints the loaded
        /// voucher with the button's Tag as the file name.
        /// </summary>
        private void SplbtnPrint_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<csReportFilePrint> lst = new csReportFilePrint().GetPrintFile(atf, "");
                foreach (csReportFilePrint b in lst)
                {
                    stpPrint.Children.Add(b.pButton);
                }

                foreach (var o in stpPrint.Children)
                {
                    (o as Button).Click += Print_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Saves the column layout under 105, the same key that UserControl_Loaded restores.
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new ClassSettings().SaveSettingsDataGrid(grdFactor.Columns.ToList(), 105);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Opens product monitoring for the selected row at a fixed size of 920 by 670. A row with
        /// product id 0 opens nothing.
        /// </summary>
        private void MenuMonitorProduct_Click_1(object sender, RoutedEventArgs e)
        {
            if (grdFactor.SelectedItem != null &&
                (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_ProductID != 0)
            {
                UcMonitoringProduct uc =
                    new UcMonitoringProduct((grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_ProductID ?? 0);
                Window win = new Window();
                win.Content = uc;
                win.FontFamily = FontFamily;
                win.FontSize = FontSize;
                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                win.Height = 670;
                win.Width = 920;
                win.ShowDialog();
            }
        }
        private void ucEditRelocationHavale_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey sets KeyboardShortcut.KeyOperation, which the switch reads. Keys that
                // match no case do nothing here.
                KeyboardShortcut.getKey((int) e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    // The BtnEditClose hotkey saves and closes through EditRelocation(2), while the
                    // BtnClose hotkey closes without saving.
                    case KeyOperationM.BtnClose:
                        StaticVariable.mainWindows.closeWin(this, true);
                        break;
                    case KeyOperationM.BtnEditNext:
                        changeFocuse();
                        EditRelocation(1);
                        break;
                    case KeyOperationM.BtnPrint:
                        changeFocuse();
                        splbtnPrint_Click(sender, null);
                        break; 
                    case KeyOperationM.BtnEditAndPrint:
                        changeFocuse();
                         splbtnEditPrint_Click(sender,null);
                        break; 
                    case KeyOperationM.BtnDelete:
                        changeFocuse();
                        btnDelete_Click(sender, null);
                        break;
                    case KeyOperationM.BtnEditClose:
                        changeFocuse();
                        EditRelocation(2);
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Opens the attachment window for the current list. When viewing, the window receives
        /// IsReport as true. The list it returns replaces lstFile, and the tooltip shows the new
        /// file count.
        /// </summary>
        private void btnAttachFile_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                winFileAttachment win = new winFileAttachment(lstFile, FactorID, 39, IsReport);
                win.ShowDialog();
                // The new list is written to the record only when EditRelocation saves
                // successfully.
                lstFile = win.lstFileAttach;
                btnAttachFile.ToolTip = Lang.ChangLanguage("Message.With", "دارای") + " " + lstFile.Count + " " +
                                        Lang.ChangLanguage("General.ZamaFile", "فایل ضمیمه");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        #endregion

        #endregion
    }
}
