/*
 * Lets a user open one saved transfer of products between a source and a destination store, change
 * its rows, then save it as an edited copy, delete it or print it. LoadRelocation fills the header
 * fields, lstFactor, factorPrev and the lstStore snapshot through GetEnterExitProductLoad. The
 * grid handlers then change rows through the product, packing, unit, serial and attribute dialogs
 * and through keyboard navigation. EditRelocation and btnDelete_Click send factorPrev, lstStore
 * and the bound rows back through the same loader, so a transfer must be loaded before either
 * runs. lstFactor is kept as the same List the grid shows, and every change becomes visible only
 * after the grid is rebound. The two public *_toDB methods edit or delete a transfer found by
 * warehouse document id without using the screen's grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using DataBase;
using DataBase.Class;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Packing;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using DevExpress.Xpf.Grid;
using Report;
using Report.fld_Report;
using Report.SQLReport.Controls.Product;
using Report.SQLReport.Controls.Storage;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Packing;
using SharedDLL.fld_ControlClass.Product;
using SharedDLL.TranslateLanguage.Classes;
using Factor = Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor;

namespace Design.DefinitionsWindows.fld_Edits.fld_SellBuy
{
    using GartevelMessageBox = SharedDLL.GartevelMessageBox.csGartevelMessageBox;

    /// <summary>
    /// Interaction logic for ucEditRelocationProduct.xaml
    /// </summary>
    public partial class ucEditRelocationProduct : UserControl
    {
        #region variable

        /// <summary>
        /// Record of the transfer as loaded, assigned only by a successful LoadRelocation. Edit and
        /// delete read its id and number, and both print paths check it for null before printing
        /// it.
        /// </summary>
        private AccountingDataContext.Factor factorPrev;
        /// <summary>
        /// Rows behind grdFactor. Handlers change this list in place and then rebind it.
        /// PreviewKeyDown re-reads it from ItemsSource, so the grid and this field refer to one
        /// List instance.
        /// </summary>
        List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstFactor = new List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>();
        /// <summary>
        /// Product, count and source/destination store tuples given to EditRelocation and
        /// DeleteRelocation. LoadRelocation fills it from the loaded rows, and the public warehouse
        /// methods rebuild it from the rows their caller passes.
        /// </summary>
        List<SharedDLL.classes.csStoreProduct> lstStore = new List<SharedDLL.classes.csStoreProduct>();
        /// <summary>
        /// One loader per control, used for the customer restriction lists, loading, product
        /// selection, edit, delete, print lookups and the existence check on load.
        /// </summary>
        SharedDLL.DocumentEngine.OperationLoad.GetEnterExitProductLoad LoadOperation = new SharedDLL.DocumentEngine.OperationLoad.GetEnterExitProductLoad();
        /// <summary>
        /// Set only by the report constructor. It suppresses the warehouse-transfer warning in
        /// LoadRelocation and the deleted-elsewhere message on load, and it is passed on to the
        /// attachment window.
        /// </summary>
        private bool IsReport = false;
        private DockPanel dkp;
        /// <summary>
        /// Supplies every message, caption and tooltip text. Each call gives a key together with a
        /// Persian text.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Receives the out value of the winInsertSerials constructor when the serial column is
        /// edited.
        /// </summary>
        bool IsSerialSuccssed = true;
        string unit = "";
        int select = 0;
        int FactorID = 0;
        /// <summary>
        /// Holds the numFish value that RelocationEdit_Load returns for the loaded transfer.
        /// </summary>
        private decimal? NumberFish;
        int atf = 69;
        /// <summary>
        /// Attachments of the loaded transfer. LoadRelocation fills it, the attachment window
        /// replaces it, and EditRelocation saves it under the new transfer id after a successful
        /// edit.
        /// </summary>
        List<csFileAttach> lstFile = new List<csFileAttach>();
        #endregion

        /// <summary>
        /// Customer ids passed to RelocationEdit_Load when a transfer is loaded. Every constructor
        /// assigns it from Check_LimitAccess.
        /// </summary>
        List<int> lstNoAccessCustomerID;

        #region Initialize View

        /// <summary>
        /// Empty screen with nothing loaded. EditRelocation also creates this form after
        /// save-and-new, and after save-and-print when option 1532 is off. The user then loads a
        /// transfer by typing its number or through the search.
        /// </summary>
        public ucEditRelocationProduct()
        {
            try
            {
                // Named controls such as grdFactor exist only after this call, so it runs before
                // anything else touches them.
                InitializeComponent();

                // The branch depends on the Access flag of the first limit entry only, and only
                // when at least one entry has a customer code.
                if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
                {
                    // This branch is reached only when some limit entry has a customer code, so
                    // the list is not empty and First() in the condition has an element to read.
                    lstNoAccessCustomerID = LoadOperation.GetCustomerTrue();
                }
                else if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
                {
                    lstNoAccessCustomerID = LoadOperation.GetCustomerFalse();
                }

                // This assignment always runs last, so whatever the
                // GetCustomerTrue/GetCustomerFalse branches set is replaced by Check_LimitAccess's
                // result.
                lstNoAccessCustomerID = LoadOperation.Check_LimitAccess();
            }
            catch (Exception ex)
            {
                // An exception here, including one from the limit lookups, is logged and the
                // control is still created, with lstNoAccessCustomerID left null.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same customer-limit setup as the parameterless constructor. It also keeps the DockPanel
        /// it receives.
        /// </summary>
        public ucEditRelocationProduct(DockPanel _dkp)
        {
            try
            {
                dkp = _dkp;
                InitializeComponent();

                if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
                {
                    lstNoAccessCustomerID = LoadOperation.GetCustomerTrue();
                }
                else if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
                {
                    lstNoAccessCustomerID = LoadOperation.GetCustomerFalse();
                }
                // Here too this final assignment is what lstNoAccessCustomerID ends up holding.
                lstNoAccessCustomerID = LoadOperation.Check_LimitAccess();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Read-only view of one transfer, opened from a report. The number box, date, grid and
        /// every edit, delete and search button are disabled or hidden after loading.
        /// </summary>
        public ucEditRelocationProduct(int _idfactor, decimal Number, bool _IsReport = false)
        {
            try
            {
                InitializeComponent();

                if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
                {
                    lstNoAccessCustomerID = LoadOperation.GetCustomerTrue();
                }
                else if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
                {
                    lstNoAccessCustomerID = LoadOperation.GetCustomerFalse();
                }
                // Must be set before LoadRelocation runs, because LoadRelocation reads it to
                // decide whether to show the warehouse-transfer warning and lock the edit buttons.
                IsReport = _IsReport;
                lstNoAccessCustomerID = LoadOperation.Check_LimitAccess();
                // The "#,##" format shows grouping separators. LoadRelocation reads this text when
                // the id passed in is 0.
                txtNunber.Text = Number.ToString("#,##");
                // Loads by id. With the current culture's comma separator, a Number of 1234567
                // appears as 1,234,567, and a Number of 0 leaves the box empty. If the access or
                // date check inside refuses the transfer, the grid stays empty but the locking
                // below still runs.
                LoadRelocation(_idfactor);


                // Locking comes after the load, because a successful LoadRelocation turns the grid
                // and the edit and delete buttons back on.
                txtNunber.IsReadOnly = true;
                dtpDate.IsEnabled = false;
                grdFactor.IsReadOnly = true;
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
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// Loads a transfer either by id or, when idfactor is 0, by the number typed in txtNunber.
        /// Access right 418 is required to view.
        /// </summary>
        private void LoadRelocation(int idfactor = 0)
        {
            try
            {
                #region .: Access User :.

                // The access check runs first, so a refused user sees no change anywhere on the
                // screen.
                if (!DataBase.ClassSettings.CheckAccessUser(418))
                {
                    GartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به مشاهده این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                #endregion

                // These starting values are replaced by the out parameters of RelocationEdit_Load.
                // transferFactor becomes factorPrev when the load succeeds.
                AccountingDataContext.Factor transferFactor = new AccountingDataContext.Factor();
                DateTime? FactorDate = DateTime.Now;
                string FactorDescription = "";
                string numberFactor = "";
                decimal? numFish = new decimal?(0);
                // Passes the id, the trimmed number text and the customer restriction list. A null
                // result sends control to the else branch below, which clears the grid.
                lstFactor = LoadOperation.RelocationEdit_Load(idfactor, txtNunber.Text.Trim(), lstNoAccessCustomerID, out FactorDate, out FactorDescription, out numberFactor, out numFish, out transferFactor);

                if (lstFactor != null)
                {
                    // GetLastEditOperation yields a cutoff date or null. When it is null, no date
                    // limit applies.
                    var LastEditFactor = new DataBase.GetFromDatabase.GetFactorForLoad().GetLastEditOperation();
                    if (LastEditFactor != null)
                    {
                        // Transfers dated before the last allowed edit date are refused and not
                        // loaded. Because of this, the grid and factorPrev keep whatever they held
                        // before.
                        if (transferFactor.Factor_FactorDate < LastEditFactor)
                        {
                            GartevelMessageBox.Show(Lang.ChangLanguage("Message.LimitedUser", "تاریخ عملیات جابه جایی کالا کوچکتر از تاریخ مجاز برای ویرایش است"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                            return;
                        }
                    }

                    // These controls may have been disabled by an earlier warehouse-transfer check
                    // or by the deleted-elsewhere check on load, so a successful load turns them
                    // all on again.
                    grdFactor.IsEnabled = true;
                    btnEditNext.IsEnabled = true;
                    splbtnPrint.IsEnabled = true;
                    btnEditClose.IsEnabled = true;
                    splbtnEditPrint.IsEnabled = true;
                    btnDelete.IsEnabled = true;

                    dtpDate.SelectedDateTime = FactorDate;
                    txtDesc.Text = FactorDescription;
                    // The box is rewritten with the stored number, so loading by id from the
                    // search also shows the transfer's number.
                    txtNunber.Text = numberFactor;
                    NumberFish = numFish;
                    // From here on, edit, delete and print all act on this record.
                    factorPrev = transferFactor;

                    // ItemsSource is reset before the new list is assigned so that the grid
                    // rebuilds its rows.
                    UpdateLayoutDataGrid(); grdFactor.ItemsSource = lstFactor;

                    // This snapshot of counts and stores as they were at load time is passed to
                    // EditRelocation and DeleteRelocation together with the edited rows. It must
                    // be taken here, before any user edits.
                    lstStore = lstFactor.Select(s => new SharedDLL.classes.csStoreProduct() { Count = s.FactorDetail_Count, ProductID = s.FactorDetail_ProductID ?? 0, storeID1 = s.FactorDetail_StoreID ?? 0, StoreID2 = s.FinalStoreID ?? 0 }).ToList();

                    // Transfers created automatically from warehousing carry a HavaleID. They can
                    // be viewed and printed here but not edited or deleted; that goes through the
                    // warehousing menu.
                    if (transferFactor.Factor_HavaleID > 0 && !IsReport)
                    {
                        // A null HavaleID does not compare as greater than 0, so plain transfers
                        // keep their buttons. In the report view these four buttons are already
                        // hidden, which is why the check is skipped there.
                        btnDelete.IsEnabled = false;
                        btnEditClose.IsEnabled = false;
                        btnEditNext.IsEnabled = false;
                        splbtnEditPrint.IsEnabled = false;
                        GartevelMessageBox.Show(Lang.ChangLanguage("Message.ThisProductNotTranslate", "به دلیل اینکه این برگه از روی انبارداری به صورت اتوماتیک صادر شده است\n جهت ویرایش یا حذف به منوی انبارداری مراجعه کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    }

                    #region lstFile

                    // 38 is the refer id used throughout this screen for transfers. It is passed
                    // to attachments, serials, attributes and the printed detail.
                    lstFile = new ClassAttachmentFile().LoadFileAttach(transferFactor.Factor_ID, 38);

                    #endregion

                }
                else
                {
                    // When no transfer matches the number, ItemsSource is cleared and not
                    // restored, so the grid is left empty.
                    UpdateLayoutDataGrid(); UpdateLayoutDataGrid();
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading is logged, and the fields keep whatever they held
                // before the call.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Appends an empty row, rebinds, moves the "+" button onto the new row and starts editing
        /// the new row's product code. Enter on the "+" column, the Insert key and btnAdd all call
        /// it.
        /// </summary>
        private void AddNewRow()
        {
            try
            {
                SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail NewRow = new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail();
                // The new row is a default ClassFactorDetail. It has no product until
                // Product_Closing fills it in.
                lstFactor.Add(NewRow);

                // The rebind is needed because List raises no change events, so the grid would not
                // show the appended row otherwise.
                UpdateLayoutDataGrid(); grdFactor.ItemsSource = lstFactor;
                // Factor.MegdarKala is shared with the unit dialog. unit_Closing reads it as the
                // chosen quantity and then sets it back to 0.
                Factor.MegdarKala = 1;
                // Only the last row shows the "+" button. Hiding it on the previous last row keeps
                // exactly one add button. This assumes at least one row existed before the add;
                // with an empty list, index Count - 2 is -1 and this line throws.
                lstFactor[lstFactor.Count - 2].visible = Visibility.Collapsed;

                grdFactor.Focus();
                // Selects the new last row, so the edit queued below starts on the row just added.
                grdFactor.SelectedIndex = grdFactor.Items.Count - 1;

                Dispatcher.BeginInvoke(new Action(() =>
                {
                    // Display index 2 is the product-code column. Starting the edit there opens
                    // the product search dialog through BeginningEdit. The edit is queued on the
                    // Dispatcher so it runs after the grid has regenerated its rows.
                    grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns.Where(w => w.DisplayIndex == 2).FirstOrDefault());
                    grdFactor.Focus();
                    grdFactor.BeginEdit();
                }));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens a modal dialog that depends on the column being edited. The Closing handlers of
        /// these dialogs write results into lstFactor and move the current cell.
        /// </summary>
        private void grdFactor_BeginningEdit_1(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                // Entering either the code or the name column opens the product search, because
                // those cells have no editing template.
                if (e.Column == colPrCode || e.Column == colPrName)
                {
                    // Product_Closing reads SelectedProduct from this window when it closes. That
                    // includes closing without a choice, which leaves the row unchanged.
                    winSearchProduct win = new winSearchProduct(0, false, 0, true, true, false, false);
                    win.Closing += Product_Closing;
                    win.SearchProduct.TreeDevSelectProduct(0);
                    win.ShowDialog();
                    csSettDevGrid grd = new csSettDevGrid();
                    // Stores the search window's final size under grid setting 89.
                    grd.SaveGridSettingWindow(Convert.ToInt32(win.Width), Convert.ToInt32(win.Height), 89);
                }
                else if (e.Column == colPrCount)
                {
                    // With no row selected there is no row to fill, so no quantity dialog opens.
                    if (grdFactor.SelectedItem != null)
                    {
                        #region HasPecking

                        // Packed products get their quantity from the packing dialog. Only lines
                        // with MetrazhKol > 0 are kept. With plain packing, the total is their
                        // MetrazhKol sum; three-unit packing keeps the count and stores only the
                        // packing list.
                        if ((e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).FactorDetail_ProductPacking || (e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).FactorDetail_ProductPacking3Unit)
                        {
                            // The packing window gets the row object and its two packing unit
                            // names, and its grid is read after it closes.
                            winExitPacking win = new winExitPacking((int)(e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).FactorDetail_ProductID, e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail, true, (e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).FactorDetail_ProductPacking_unit1_str, (e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).FactorDetail_ProductPacking_unit2_str);
                            win.ShowDialog();

                            // Only lines with a positive MetrazhKol are kept. For example, lines
                            // of 2.5, 0 and 1.5 keep the first and last, which sum to 4.
                            var lstTemp = (win.grdSale.ItemsSource as List<csPacking>).Where(p => p.MetrazhKol > 0);

                            if ((e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).FactorDetail_ProductPacking)
                            {
                                (e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).FactorDetail_Count = (decimal)(lstTemp.Sum(p => p.MetrazhKol));
                                (e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).FactorDetail_DisplayCount = (decimal)(lstTemp.Sum(p => p.MetrazhKol));
                                (e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).DisplayCount = (decimal)(lstTemp.Sum(p => p.MetrazhKol));

                                // The total is written to Count, FactorDetail_DisplayCount and
                                // DisplayCount alike, so the stored and displayed quantities agree
                                // for plain packing.
                                lstFactor[grdFactor.SelectedIndex].FactorDetail_Count = (decimal)(lstTemp.Sum(p => p.MetrazhKol));
                                lstFactor[grdFactor.SelectedIndex].FactorDetail_DisplayCount = (decimal)(lstTemp.Sum(p => p.MetrazhKol));
                                lstFactor[grdFactor.SelectedIndex].DisplayCount = (decimal)(lstTemp.Sum(p => p.MetrazhKol));
                            }

                            (e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).FactorDetail_PackingList = lstTemp.ToList();
                            // For both packing kinds the filtered lines are stored on the row.
                            // Each ToList call builds its own list, so the two assignments do not
                            // share one instance.
                            lstFactor[grdFactor.SelectedIndex].FactorDetail_PackingList = lstTemp.ToList();
                        }
                        else if (((e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).unit1 != 0 && (e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).unit2 != 0) || ((e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).unit1 != 0 && (e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).unit3 != 0) || ((e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).unit2 != 0 && (e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).unit3 != 0) || ((e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).unit1 != 0 && (e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).unit2 != 0 && (e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).unit3 != 0))
                        {
                            // The unit dialog opens when at least two of unit1, unit2 and unit3
                            // are non-zero. For example, unit1 5, unit2 0 and unit3 7 opens it. A
                            // product with only unit1 set skips it, and the cell is typed into
                            // directly and converted in CellEditEnding.
                            WinUnitProductxaml win = new WinUnitProductxaml(e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail);
                            // unit_Closing reads the quantity left in Factor.MegdarKala by the
                            // dialog and then resets it.
                            win.Closing += unit_Closing;
                            win.ShowDialog();
                        }

                        #endregion
                    }
                }
                else if (e.Column == colSerial)
                {
                    // Refer id 38 and the selected row go to the serial window, and serial_Closing
                    // moves focus on afterwards without changing any row.
                    winInsertSerials win = new winInsertSerials(grdFactor.SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail, 38, out IsSerialSuccssed, 1);
                    win.Closing += serial_Closing;
                    win.ShowDialog();
                }
                else if (e.Column == colAttribute)
                {
                    // Attributes are edited on the selected row object itself. No Closing handler
                    // is attached, so the current cell stays where it was.
                    winSelectAttribute win = new winSelectAttribute(grdFactor.SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail, 38, true);
                    win.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Runs when the serial window closes. It only moves the current cell to the next visible
        /// column, or back to column 0, and leaves row data alone.
        /// </summary>
        private void serial_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Display index 9 is treated as the last editable column, so focus wraps back to
                // the first column instead of opening another editor.
                if (grdFactor.CurrentCell.Column.DisplayIndex == 9)
                {
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]);
                        grdFactor.Focus();
                    }));
                }
                else
                {
                    // Example: from display index 5 with columns 6 and 7 collapsed, the scan stops
                    // at 8. The scan indexes Columns by collection position while the target below
                    // is found by DisplayIndex, so it relies on the columns keeping their declared
                    // order.
                    int i = grdFactor.CurrentCell.Column.DisplayIndex + 1;

                    // Skips collapsed columns. The bound Count - 1 stops the scan before the last
                    // column.
                    while (i < grdFactor.Columns.Count - 1 && grdFactor.Columns[i].Visibility == Visibility.Collapsed)
                        i++;
                    // When the scan ends on a collapsed column 9, focus goes to column 0 instead
                    // of starting an edit in a hidden cell.
                    if (i == 9 && grdFactor.Columns[i].Visibility == Visibility.Collapsed)
                    {
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]);
                            grdFactor.Focus();
                        }));
                    }
                    else
                    {
                        // The queued lambda runs after this method returns and uses i as the loop
                        // left it.
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns.Where(w => w.DisplayIndex == i).FirstOrDefault());
                            grdFactor.Focus();
                            grdFactor.BeginEdit();
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Runs when the unit dialog closes. It copies the chosen quantity into the selected row,
        /// recomputes its shown count, rebinds, restores the selection and moves to the next
        /// visible column by the same scheme as serial_Closing.
        /// </summary>
        private void unit_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Saved before the rebind below, which clears the selection, and restored
                // afterwards.
                int selectedRow = grdFactor.SelectedIndex;
                // Every index is visited, but only the selected one is changed.
                for (int i = 0; i < lstFactor.Count; i++)
                {
                    if (grdFactor.SelectedIndex == i)
                    {
                        // A positive Factor.MegdarKala from the unit dialog replaces the total.
                        // After that the field is reset to 0, so a dialog closed without a
                        // quantity leaves the row unchanged.
                        lstFactor[i].FactorDetail_Count = Factor.MegdarKala > 0 ? Factor.MegdarKala : lstFactor[i].FactorDetail_Count;
                        // selectedRow equals i here. Example: MegdarKala 24 on a row shown in
                        // unit2 with RatioThirdToSecond 12 gives Count 24 and DisplayCount 2.
                        CalcuteCount(lstFactor[selectedRow]);

                        // The unit field is never assigned in this screen; while it is empty the row
                        // keeps the unit it already holds.
                        lstFactor[i].FactorDetail_Unit = string.IsNullOrEmpty(unit) ? lstFactor[i].FactorDetail_Unit : unit;
                        Factor.MegdarKala = 0;
                    }
                }

                // The rebind makes the new count and unit appear in the grid.
                UpdateLayoutDataGrid(); grdFactor.ItemsSource = lstFactor;
                grdFactor.SelectedIndex = selectedRow;
                // Same wrap-or-advance rule as in serial_Closing, with display index 9 treated as
                // the end of the row.
                if (grdFactor.CurrentCell.Column.DisplayIndex == 9)
                {
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]);
                        grdFactor.Focus();
                    }));
                }
                else
                {
                    int i = grdFactor.CurrentCell.Column.DisplayIndex + 1;
                    while (i < grdFactor.Columns.Count - 1 && grdFactor.Columns[i].Visibility == Visibility.Collapsed)
                        i++;
                    if (i == 9 && grdFactor.Columns[i].Visibility == Visibility.Collapsed)
                    {
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]);
                            grdFactor.Focus();
                        }));
                    }
                    else
                    {
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns.Where(w => w.DisplayIndex == i).FirstOrDefault());
                            grdFactor.Focus();
                            grdFactor.BeginEdit();
                        }));
                    }
                }
                // Set again after the cell move is queued, so the saved row is still selected when
                // the queued action runs.
                grdFactor.SelectedIndex = selectedRow;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Runs when the product search window closes, whether or not a product was picked. A null
        /// selection or a product id of 0 leaves the row as it was.
        /// </summary>
        private void Product_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // sender is the winSearchProduct that BeginningEdit attached this handler to.
                SharedDLL.fld_ControlClass.csProduct pro = (sender as winSearchProduct).SearchProduct.SelectedProduct;
                if (pro != null && pro.Product_ID > 0)
                {
                    // These three product codes can never be put on a transfer. The row stays as
                    // it was.
                    if ((pro.Product_Code ?? 0) == 999123 || (pro.Product_Code ?? 0) == 999140 || (pro.Product_Code ?? 0) == 999141)
                    {
                        // A product with no code is compared as 0 and passes this check.
                        GartevelMessageBox.Show(Lang.ChangLanguage("Message.ThisProductNotTranslate", "کالای مورد نظر قابل جابجایی نمی باشد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }

                    // The index is read before the rebind clears the selection.
                    // RelocationEdit_ProductClosing fills the row at this index from the chosen
                    // product.
                    int rows = grdFactor.SelectedIndex;
                    LoadOperation.RelocationEdit_ProductClosing(pro, lstFactor, rows);

                    UpdateLayoutDataGrid(); grdFactor.ItemsSource = lstFactor;
                    // The selection is restored so that the queued move to the quantity column
                    // acts on the same row.
                    grdFactor.SelectedIndex = rows;

                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // After a product is picked, editing moves to display index 4, the
                        // quantity column.
                        grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns.Where(w => w.DisplayIndex == 4).FirstOrDefault());
                        grdFactor.Focus();
                        grdFactor.BeginEdit();
                    }));

                    // Set once more after queuing, as in unit_Closing, so the queued action finds
                    // this row selected.
                    grdFactor.SelectedIndex = rows;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Runs whenever the grid releases a row container, not only when the user deletes a row.
        /// </summary>
        private void grdFactor_UnloadingRow_1(object sender, DataGridRowEventArgs e)
        {
            // When a row is removed, the "+" button goes back on the new last row. The guard keeps
            // this from running when the grid holds a single row.
            if (grdFactor.Items.Count > 1)
            {
                (lstFactor[lstFactor.Count - 1].visible) = Visibility.Visible;
                UpdateLayoutDataGrid(); grdFactor.ItemsSource = lstFactor;
            }
        }

        /// <summary>
        /// Moves editing to the next editable cell. It adds a row from the "+" column, and at the
        /// end of a row it drops to the next row's product code. Enter and the Left key call it.
        /// </summary>
        private void GoToNextCell()
        {
            try
            {
                if (grdFactor.SelectedItem != null && grdFactor.CurrentCell != null)
                {
                    int ColumnCount = grdFactor.Columns.Count;
                    // On the "+" column, the move adds a row instead of advancing.
                    if (grdFactor.CurrentCell.Column == colAdd)
                    {
                        AddNewRow();
                    }
                    else if (grdFactor.CurrentCell.Column.DisplayIndex < ColumnCount - 1)
                    {
                        // The next column is found by DisplayIndex, so on-screen order is followed
                        // even if collection order differs.
                        int Nextindex = grdFactor.CurrentCell.Column.DisplayIndex + 1;
                        DataGridColumn dgc = grdFactor.Columns.Where(w => w.DisplayIndex == Nextindex).FirstOrDefault();
                        // Read-only and hidden columns are passed over by recursion. Each call
                        // moves one column to the right, until the end of the row or an editable
                        // column.
                        if (dgc.Visibility == Visibility.Collapsed || dgc.IsReadOnly)
                        {
                            // The current cell must move onto the skipped column before recursing,
                            // because the next call starts from CurrentCell. Example: at index 4
                            // with column 5 read-only, the cell moves to 5 and the recursion lands
                            // on 6 if it is editable.
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, dgc);
                            GoToNextCell();
                        }
                        else
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, dgc);
                            grdFactor.Focus();
                            grdFactor.BeginEdit();
                        }
                    }
                    else
                    {
                        // On the last row, the end of the row parks focus on the "+" column
                        // instead of wrapping. Pressing Enter again there adds a row.
                        if (grdFactor.SelectedIndex == grdFactor.Items.Count - 1)
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]);
                            grdFactor.Focus();
                        }
                        else
                        {
                            // On any row except the last, the selection steps down one row and
                            // editing starts at display index 2, the product-code column.
                            grdFactor.SelectedIndex += 1;
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns.Where(w => w.DisplayIndex == 2).FirstOrDefault());
                            grdFactor.Focus();
                            grdFactor.BeginEdit();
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
        /// Moves editing left to the previous editable cell and never changes row. At display index
        /// 2 or lower it does nothing. The Right key calls it.
        /// </summary>
        private void GoToPreviousCell()
        {
            try
            {
                if (grdFactor.SelectedItem != null && grdFactor.CurrentCell != null)
                {
                    int ColumnCount = grdFactor.Columns.Count;

                    // Moving back stops at display index 2, so the "+" and row-number columns are
                    // never entered from the keyboard.
                    if (grdFactor.CurrentCell.Column.DisplayIndex > 2)
                    {
                        int PreviousInex = grdFactor.CurrentCell.Column.DisplayIndex - 1;
                        // Looked up by DisplayIndex, as in GoToNextCell.
                        DataGridColumn dgc = grdFactor.Columns.Where(w => w.DisplayIndex == PreviousInex).FirstOrDefault();
                        if (dgc.Visibility == Visibility.Collapsed || dgc.IsReadOnly)
                        {
                            // Moved onto before recursing. Example: at index 3 with column 2
                            // read-only, the cell moves to 2, the next call stops because 2 is not
                            // above 2, and nothing is left editing.
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, dgc);
                            GoToPreviousCell();
                        }
                        else
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, dgc);
                            grdFactor.Focus();
                            grdFactor.BeginEdit();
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
        /// Keyboard handling for the grid. Enter and the arrows move between cells, Insert adds a
        /// row, Delete removes one when no cell can edit, Escape drops an empty trailing row, and
        /// quantity cells filled by the packing dialog are stepped over.
        /// </summary>
        private void grdFactor_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                // The list is taken from ItemsSource again on every key, so it is the same List
                // instance that the grid shows.
                lstFactor = (grdFactor.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>);

                if (e.Key == Key.Return)
                {
                    GoToNextCell();
                    e.Handled = true;
                }
                else if (e.Key == Key.Left)
                {
                    // In this mapping Left moves to the next cell and Right to the previous one.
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
                    // Insert is not marked handled, so the grid still receives the key after the
                    // row is added.
                    AddNewRow();
                }
                else if (e.Key == Key.Delete)
                {
                    // Delete removes the row only when no cell can enter edit mode. Otherwise the
                    // key edits the cell content.
                    if (grdFactor.BeginEdit() == false)
                    {
                        // Handled is set only here, so a Delete that opened an edit still reaches
                        // the cell.
                        DeleteRow();
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Escape)
                {
                    // Escape drops a trailing row that has no product, but only when at least one
                    // other row remains. The new last row gets the "+" button back.
                    if (lstFactor[grdFactor.Items.Count - 1].FactorDetail_ProductCode == null && grdFactor.Items.Count > 1)
                    {
                        lstFactor.Remove(lstFactor[grdFactor.Items.Count - 1]);
                        lstFactor[grdFactor.Items.Count - 1].visible = Visibility.Visible;
                        grdFactor.CancelEdit();
                        grdFactor.CommitEdit();
                        grdFactor.ItemsSource = null; grdFactor.ItemsSource = lstFactor;
                        e.Handled = true;
                    }
                }

                #region Water Paper.

                // Quantity cells for packed products and the packing sum cells are filled by the
                // packing dialog. Keystrokes there are swallowed and focus moves on.
                if (((grdFactor.SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).FactorDetail_ProductPacking && grdFactor.CurrentCell.Column == colPrCount) || grdFactor.CurrentCell.Column == colPackingSumCountUnit1 || grdFactor.CurrentCell.Column == colPackingSumCountUnit2)
                {
                    // The key is swallowed so the dialog-filled value is not typed over, and focus
                    // moves to the next editable cell.
                    e.Handled = true;
                    GoToNextCell();
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Errors from any key, including a null selection in the cast above, are logged
                // and the key is otherwise ignored.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Removes the selected row from the list behind the grid, gives the "+" button to the new
        /// last row and rebinds. It is called from PreviewKeyDown on Delete.
        /// </summary>
        private void DeleteRow()
        {
            try
            {
                if (grdFactor.SelectedIndex > -1)
                {
                    // The last remaining row is never deleted.
                    if (grdFactor.Items.Count > 1)
                    {
                        // Any open cell edit is dropped first, so that edit is not committed onto
                        // the row being removed.
                        grdFactor.CancelEdit();
                        // The ItemsSource list is used, which PreviewKeyDown has just also
                        // assigned to lstFactor.
                        List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lst = grdFactor.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>;
                        lst.Remove(lst[grdFactor.SelectedIndex]);
                        lst[lst.Count - 1].visible = Visibility.Visible;
                        grdFactor.CancelEdit();
                        // ItemsSource is cleared and set again because the List does not report
                        // the removal to the grid.
                        grdFactor.ItemsSource = null; grdFactor.ItemsSource = lst;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Runs as a cell edit ends. It copies the unit id, converts typed quantities, and fills an
        /// empty source or destination store from the row above, then rebinds and keeps the
        /// selection.
        /// </summary>
        private void grdFactor_CellEditEnding_1(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                if (grdFactor.SelectedIndex > -1)
                {
                    // This local hides the select field of the same name. Every index in this
                    // method uses the row selected when the edit ended.
                    int select = grdFactor.SelectedIndex;

                    //set unit id to unit prperty
                    if (e.Column == colPrUnit)
                    {
                        // The combo binds only the unit object, so its id is copied to the stored
                        // unit field when the edit ends.
                        lstFactor[select].FactorDetail_ProductUnit = (lstFactor[select].selectUnit).idUnit;
                    }

                    if (e.Column == colPrCount)
                    {
                        // Typed quantities are in the displayed unit and are converted back to
                        // the stored third-unit total.
                        FactorScreenShared.SetCountFromDisplayCount(lstFactor[select]);
                    }
                    else if (e.Column == colFirstStore && select > 0 && lstFactor[grdFactor.SelectedIndex].FactorDetail_StoreID == null && lstFactor[grdFactor.SelectedIndex - 1].FactorDetail_StoreID != null)
                    {
                        // Example: if row 3 leaves its source store empty while row 2 has store 7,
                        // row 3 takes store 7 with its name and selection. Row 0 never copies,
                        // because select must be above 0.
                        lstFactor[select].FactorDetail_StoreID = lstFactor[select - 1].FactorDetail_StoreID;
                        lstFactor[select].FactorDetail_StoreName = lstFactor[select - 1].FactorDetail_StoreName;
                        lstFactor[select].SelectedStore = lstFactor[select - 1].SelectedStore;
                        UpdateLayoutDataGrid();
                    }
                    else if (e.Column == colFinalStore && select > 0 && lstFactor[select].FinalStoreID == null && lstFactor[select - 1].FinalStoreID != null)
                    {
                        lstFactor[select].FinalStoreID = lstFactor[select - 1].FinalStoreID;
                        lstFactor[select].FinalStoreName = lstFactor[select - 1].FinalStoreName;
                        lstFactor[select].SelectedFinalStore = lstFactor[select - 1].SelectedFinalStore;
                        UpdateLayoutDataGrid();
                    }

                    // In the store branches ItemsSource was cleared just above, so this rebinds
                    // it. In the other branches the grid is given the list it already holds.
                    grdFactor.ItemsSource = lstFactor;
                    grdFactor.SelectedIndex = select;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region Event In Window

        private void btnAdd_Click_1(object sender, RoutedEventArgs e)
        {
            AddNewRow();
        }

        /// <summary>
        /// Works with CellEditEnding, which fills the source store from the row above when this
        /// combo is left empty on a later row.
        /// </summary>
        private void cmbFirstStorage_Loaded_1(object sender, RoutedEventArgs e)
        {

            // The store list opens on its own only for the first row, or when the row above has no
            // source store to copy.
            if (grdFactor.SelectedIndex > 0)
            {
                if (lstFactor[grdFactor.SelectedIndex - 1].FactorDetail_StoreID == null)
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
        /// Focus moves into the store list as soon as it appears, so arrow keys pick a store at
        /// once.
        /// </summary>
        private void lsvFirstStore_Loaded_1(object sender, RoutedEventArgs e)
        {
            (sender as ListView).Focus();
        }

        /// <summary>
        /// Writes the picked store's id and name to the selected row. The grid is not rebound here,
        /// and SelectedStore is not changed.
        /// </summary>
        private void lsvFirstStore_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            if ((sender as ListView).SelectedIndex > -1)
            {
                for (int i = 0; i < lstFactor.Count; i++)
                {
                    if (grdFactor.SelectedIndex == i)
                    {
                        lstFactor[i].FactorDetail_StoreID = ((((sender as ListView).SelectedItem) as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.StoreProduct).StoreID);
                        lstFactor[i].FactorDetail_StoreName = ((((sender as ListView).SelectedItem) as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.StoreProduct).StoreName);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same opening rule as the source combo, checked against the row above's destination
        /// store.
        /// </summary>
        private void cmbFinalStorage_Loaded_1(object sender, RoutedEventArgs e)
        {
            if (grdFactor.SelectedIndex > 0)
            {
                if (lstFactor[grdFactor.SelectedIndex - 1].FinalStoreID == null)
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
        /// Destination counterpart of lsvFirstStore_SelectionChanged_1. It writes FinalStoreID and
        /// FinalStoreName on the selected row.
        /// </summary>
        private void lsvFinalStore_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if ((sender as ListView).SelectedIndex > -1)
                {
                    for (int i = 0; i < lstFactor.Count; i++)
                    {
                        if (grdFactor.SelectedIndex == i)
                        {
                            lstFactor[i].FinalStoreID = ((((sender as ListView).SelectedItem) as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.StoreProduct).StoreID);
                            lstFactor[i].FinalStoreName = ((((sender as ListView).SelectedItem) as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.StoreProduct).StoreName);
                            break;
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
        /// While the serial column is read-only the grid does not start an edit there, so the
        /// serial window opened from BeginningEdit is reached only while chkActive is checked.
        /// </summary>
        private void chkActive_Checked_1(object sender, RoutedEventArgs e)
        {
            colSerial.IsReadOnly = false;
        }

        private void chkActive_Unchecked_1(object sender, RoutedEventArgs e)
        {
            colSerial.IsReadOnly = true;
        }

        /// <summary>
        /// Saves the edited transfer. type 1 saves and opens a fresh edit screen, 2 saves and
        /// closes, 3 saves and prints with fileName. Access right 65 is required.
        /// </summary>
        private void EditRelocation(int type, string fileName = "")
        {
            try
            {
                // With an empty grid nothing happens and no message is shown.
                if (grdFactor.Items.Count > 0)
                {
                    #region Access User

                    if (!ClassSettings.CheckAccessUser(65))
                    {
                        GartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }

                    #endregion

                    // The date is checked before the rows. A missing date stops the save even when
                    // every row is valid.
                    if (dtpDate.SelectedDateTime == null)
                    {
                        GartevelMessageBox.Show(Lang.ChangLanguage("Message.FirstSelectDate", "لطفاً ابتدا تاریخ را مشخص کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }

                    List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lst = new List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>();

                    // Validation and saving use the list bound to the grid, which PreviewKeyDown
                    // keeps the same as lstFactor.
                    lst = grdFactor.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>;

                    // Every row needs a product, a positive total, and different source and
                    // destination stores. The first failing row stops the save with a message.
                    foreach (var item in lst)
                    {
                        if (item.FactorDetail_ProductID == 0)
                        {
                            GartevelMessageBox.Show(Lang.ChangLanguage("Message.AllRowSelectProduct", "در تمامی ردیفها باید محصول انتخاب شود"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }

                        // Example: a total of 0 or -3 stops the save, while 0.5 passes. For packed
                        // products this total is the packing sum set in BeginningEdit.
                        if (item.FactorDetail_Count == 0 || item.FactorDetail_Count < 0)
                        {
                            GartevelMessageBox.Show(Lang.ChangLanguage("Message.AllRowSelectProduct", "امکان جابه جایی کالا با مقدار صفر و یا کمتر وجود ندارد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }

                        if (item.FactorDetail_StoreID == null)
                        {
                            GartevelMessageBox.Show(Lang.ChangLanguage("Message.AllMustSelectedSourceRepository", "در تمامی ردیفها باید انبار مبدأ انتخاب شود"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }

                        if (item.FinalStoreID == null)
                        {
                            GartevelMessageBox.Show(Lang.ChangLanguage("Message.AllRowsShouldSelectedDestinationWarehouse", "در تمامی ردیفها باید انبار مقصد انتخاب شود"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }

                        // Both ids are known not to be null here, so this compares two actual
                        // store ids. For example, 4 and 4 is refused.
                        if (item.FactorDetail_StoreID == item.FinalStoreID)
                        {
                            GartevelMessageBox.Show(Lang.ChangLanguage("Message.ThisProductNotTranslate", "انبار مبدا و مقصد نباید یکسان نباشند"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                    }

                    // Saying No leaves every change in the grid unsaved and still on screen.
                    if (GartevelMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantMovementEdited", "آیا میخواهید این جابجایی ویرایش شود؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        // The edited transfer keeps the old number and points back to the previous
                        // record through Factor_EditID.
                        decimal FactorNumberNew = factorPrev.Factor_FactorNum ?? 0;
                        // A new record is built rather than changing factorPrev. It takes the date
                        // and description from the header fields and refer id 38.
                        AccountingDataContext.Factor factor = new AccountingDataContext.Factor();
                        factor.Factor_ReferID = 38;
                        factor.Factor_USID = ClassDataBaseGartevel7.USID;
                        factor.Factor_FactorDate = dtpDate.SelectedDateTime;
                        factor.Factor_Description = txtDesc.Text;
                        factor.Factor_DateSet = DateTime.Now;
                        factor.Factor_FactorNum = FactorNumberNew;
                        factor.Factor_Recycle = false;
                        factor.Factor_RecycleUSID = SharedClassStatic.USID;
                        factor.Factor_RecycleDateSet = DateTime.Now;
                        factor.Factor_EditID = factorPrev.Factor_ID;
                        factor.Factor_CompanyID = ClassDataBaseGartevel7.CompanyID;

                        // A positive result is used as the new transfer id for attachments and
                        // printing.
                        int result = LoadOperation.EditRelocation(factorPrev, factor, lstStore, lst);

                        // A result of 0 or less shows nothing and leaves the screen as it was.
                        if (result > 0)
                        {

                            //.:Save Attachment File:.


                            new ClassAttachmentFile().EditFileAttach(lstFile, result, 38);


                            //.:Save Log:.
                            new ClassSettings().SaveLog(65, factorPrev.Factor_ID, factorPrev.Factor_FactorNum, FactorID);

                            // "#.##" drops trailing zeros. For example, 125 shows as 125 and 12.5
                            // as 12.5, while 0 shows as an empty string.
                            GartevelMessageBox.Show(Lang.ChangLanguage("Message.HandlingNo", "جابجایی شماره") + " " + FactorNumberNew.ToString("#.##") + " " + Lang.ChangLanguage("Message.EditedSuccessfully", "با موفقیت ویرایش شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);


                            switch (type)
                            {
                                case 1://ذخیره و جدید
                                    // The fresh screen is created before this one closes and is
                                    // then opened in its place.
                                    ucEditRelocationProduct ucEditRelo = new ucEditRelocationProduct();
                                    Classes.StaticVariable.mainWindows.closeWin(this);
                                    Classes.StaticVariable.mainWindows.openWindowModel(ucEditRelo);
                                    break;
                                case 2://ذخیره و بستن
                                    Classes.StaticVariable.mainWindows.closeWin(this);
                                    break;
                                case 3://ذخیره و چاپ
                                    Classes.StaticVariable.mainWindows.closeWin(this, false);

                                    // User option 1532 decides whether a fresh edit screen is
                                    // opened after save-and-print.
                                    if (!new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(1532))
                                    {
                                        ucEditRelocationProduct ucSelRepo = new ucEditRelocationProduct();
                                        Classes.StaticVariable.mainWindows.openWindowModel(ucSelRepo);
                                    }


                                    // Printing comes after the window switch and uses the new id,
                                    // so the saved version is what gets printed.
                                    PrintRelocation(fileName, result);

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
                ClassExceptions.exeption(ex, "");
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
        /// Deletes the whole transfer using the load-time store snapshot. Access right 87 is
        /// required.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The access check comes before the confirmation, so a refused user is never
                // asked.
                if (!ClassSettings.CheckAccessUser(87))
                {
                    GartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                // With an empty grid nothing happens.
                if (grdFactor.Items.Count > 0)
                {
                    if (GartevelMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantDeleteMovement", "آیا میخواهید این جابجایی حذف شود؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        // The number is read before the delete, so the success message can still
                        // show it.
                        decimal FactorNumber = factorPrev.Factor_FactorNum ?? 0;

                        List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lst = new List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>();
                        lst = grdFactor.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>;

                        // lstStore must still be the snapshot taken when the transfer was loaded.
                        // It goes in together with the rows now in the grid.
                        bool result = LoadOperation.DeleteRelocation(factorPrev.Factor_ID, lstStore, lst);


                        // On a false result nothing is logged or cleared, and the transfer stays
                        // on screen.
                        if (result)
                        {
                            //.:Save Log:.
                            new ClassSettings().SaveLog(87, factorPrev.Factor_ID, factorPrev.Factor_FactorNum);
                            GartevelMessageBox.Show(Lang.ChangLanguage("Message.HandlingNo", "جابجایی شماره") + " " + FactorNumber.ToString("#.##") + " " + Lang.ChangLanguage("Message.WasRemovedSuccessfully", "با موفقیت حذف شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);

                            // After a delete, the grid and the header fields are cleared and focus
                            // goes back to the number box for another search.
                            UpdateLayoutDataGrid(); UpdateLayoutDataGrid();
                            // The header is cleared and focus returns to the number box.
                            // factorPrev is not changed here.
                            txtDesc.Text = ""; txtNunber.Text = ""; dtpDate.SelectedDateTime = null; txtNunber.Focus();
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
        /// Asks before closing. Unsaved grid changes are dropped when the window closes.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (GartevelMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                {
                    Classes.StaticVariable.mainWindows.closeWin(this);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        #region searchtransfer

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchA();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Shows UcReportStorage for refer id 38 in a modal window and loads whatever transfer id
        /// it hands back. The search button and PageUp in the number box call it.
        /// </summary>
        private void SearchA()
        {
            try
            {
                var ucSearch = new UcReportStorage(38, true);
                // The window takes this control's font, so the search text matches the screen.
                Window window = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, FontFamily = this.FontFamily, FontSize = this.FontSize };
                window.Content = ucSearch;
                window.ShowDialog();
                // An id of 0 means the search window was closed without picking a transfer.
                if (ucSearch.idEditStorage != 0)
                {
                    // Loads through the same checks as a typed number: access, edit date and
                    // warehouse origin.
                    LoadRelocation(ucSearch.idEditStorage);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion 

        #region MenuItem

        /// <summary>
        /// Context-menu removal. Unlike DeleteRow, it does not stop at the last row and does not
        /// move the "+" button.
        /// </summary>
        private void MenuDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdFactor.SelectedIndex > -1)
                {
                    lstFactor.Remove(lstFactor[grdFactor.SelectedIndex]);
                    UpdateLayoutDataGrid(); grdFactor.ItemsSource = lstFactor;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region "ویرایش حواله از روی انبارداری"

        /// <summary>
        /// Edits the transfer that was created from warehouse document havaleIdPrev and links it to
        /// havaleIdNewv. The old transfer's number is returned in FishIDDb. The description comes
        /// from this control's text box, not from descriptionDb.
        /// </summary>
        public int Edit_Realocation_toDB(List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstDetailDb, DateTime ActionDateDb, string descriptionDb, int havaleIdPrev, int havaleIdNewv, out decimal FishIDDb)
        {
            // C# needs the out value set before any return, including the one in the catch, so it
            // starts at 0.
            FishIDDb = 0;
            try
            {
                AccountingDataContext.Factor factorPrevHaveleh = new AccountingDataContext.Factor();

                // The record is read inside this block and passed on after the context has been
                // disposed.
                using (AccountingDataContext.AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Only transfers (refer 38) that are not recycled are matched. If none is
                    // found, the next line throws and the method returns 0.
                    factorPrevHaveleh = db.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_ReferID == 38 && w.Factor_HavaleID == havaleIdPrev).FirstOrDefault();
                    FishIDDb = factorPrevHaveleh.Factor_FactorNum ?? 0;
                }

                // Unlike LoadRelocation, the snapshot here is built from the caller's rows, and it
                // replaces this control's lstStore.
                lstStore = lstDetailDb.Select(s => new SharedDLL.classes.csStoreProduct() { Count = s.FactorDetail_Count, ProductID = s.FactorDetail_ProductID ?? 0, storeID1 = s.FactorDetail_StoreID ?? 0, StoreID2 = s.FinalStoreID ?? 0 }).ToList();

                decimal FactorNumberNew = factorPrevHaveleh.Factor_FactorNum ?? 0;
                AccountingDataContext.Factor factor = new AccountingDataContext.Factor();
                factor.Factor_ReferID = 38;
                factor.Factor_USID = ClassDataBaseGartevel7.USID;
                factor.Factor_FactorDate = ActionDateDb;
                factor.Factor_Description = txtDesc.Text;
                factor.Factor_DateSet = DateTime.Now;
                // The new record carries the new warehouse document id, so a later call passing
                // havaleIdNewv as havaleIdPrev finds this record.
                factor.Factor_HavaleID = havaleIdNewv;
                factor.Factor_FactorNum = FactorNumberNew;
                factor.Factor_Recycle = false;
                factor.Factor_RecycleUSID = SharedClassStatic.USID;
                factor.Factor_RecycleDateSet = DateTime.Now;
                factor.Factor_EditID = factorPrevHaveleh.Factor_ID;
                factor.Factor_CompanyID = ClassDataBaseGartevel7.CompanyID;

                // The new transfer id is returned as is, and a value of 0 or less means the edit
                // did not succeed.
                int result = LoadOperation.EditRelocation(factorPrevHaveleh, factor, lstStore, lstDetailDb);
                return result;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return 0;
            }
        }

        /// <summary>
        /// Deletes the transfer that was created from warehouse document havaleIdPrev. It returns
        /// what DeleteRelocation reports, or false when an exception occurs.
        /// </summary>
        public bool Delete_Realocation_toDB(List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstDetailDb, int havaleIdPrev, out decimal FishIDDb)
        {
            // As in the edit method, the out value starts at 0 so the catch can return with it
            // set.
            FishIDDb = 0;
            try
            {
                AccountingDataContext.Factor factorPrevHaveleh = new AccountingDataContext.Factor();

                using (AccountingDataContext.AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Uses the same lookup as Edit_Realocation_toDB, so only a non-recycled
                    // refer-38 transfer with this HavaleID is deleted.
                    factorPrevHaveleh = db.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_ReferID == 38 && w.Factor_HavaleID == havaleIdPrev).FirstOrDefault();
                    FishIDDb = factorPrevHaveleh.Factor_FactorNum ?? 0;
                }

                // The caller's rows form both the snapshot and the detail list, and the snapshot
                // replaces this control's lstStore.
                lstStore = lstDetailDb.Select(s => new SharedDLL.classes.csStoreProduct() { Count = s.FactorDetail_Count, ProductID = s.FactorDetail_ProductID ?? 0, storeID1 = s.FactorDetail_StoreID ?? 0, StoreID2 = s.FinalStoreID ?? 0 }).ToList();
                bool result = LoadOperation.DeleteRelocation(factorPrevHaveleh.Factor_ID, lstStore, lstDetailDb);
                return result;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;
            }
        }
        #endregion

        private void UpdateLayoutDataGrid()
        {
            // Any cell edit is committed and cancelled before ItemsSource is cleared. Assigning
            // the same List again afterwards is what makes the DataGrid rebuild its rows, because
            // List raises no change notifications. Every "UpdateLayoutDataGrid();
            // grdFactor.ItemsSource = lstFactor;" pair relies on this.
            grdFactor.CommitEdit(); grdFactor.CancelEdit(); grdFactor.ItemsSource = null;
        }

        #endregion

        private void btnEditPrint_Click_1(object sender, RoutedEventArgs e)
        {
        }

        #region Print

        /// <summary>
        /// Rebuilds the save-and-print template buttons each time the split button loads. Clearing
        /// first keeps the list from growing on each reload.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpEditPrint.Children.Clear();
                csReportFilePrint ReportFile = new csReportFilePrint();
                // atf selects the print templates. Each template button carries its file path in
                // Tag, which is read when it is clicked.
                List<csReportFilePrint> lstReportFile = ReportFile.GetPrintFile(atf, "");
                foreach (var item in lstReportFile)
                {
                    stpEditPrint.Children.Add(item.pButton);
                }
                // The handlers are attached once every button is in place. Each click runs
                // EditRelocation(3) with that button's Tag as the template path, and the cast
                // requires each pButton to be a Button.
                foreach (Button item in stpEditPrint.Children)
                {
                    item.Click += EditPrint_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Reads the saved transfer, its printable detail rows and its serials, prints them with
        /// the given template, and logs the print under action 819.
        /// </summary>
        void PrintRelocation(string fileName, int idRelocation)
        {
            try
            {
                AccountingDataContext.Factor Factor = LoadOperation.Relocation_PrintFactor(idRelocation);
                // If no record is found for the id, nothing is printed or logged.
                if (Factor != null)
                {
                    List<csFactorDeatailPrint> lstDetail = new csFactorDeatailPrint().FactorDeatailPrint(idRelocation, 38, 0).ToList();
                    List<csProductSerialDocument> lstSerial = new csProductSerialReport().GetProductSerialList(idRelocation, 38);
                    new csPrintPrepare().PrintStorageRelocation(fileName, "جابه جایی کالا", Factor, lstDetail, lstSerial);
                    new DataBase.ClassSettings().SaveLog(819, (Factor.Factor_ID), Factor.Factor_FactorNum);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// A template click saves first and prints only if the save succeeds, using the new
        /// transfer id.
        /// </summary>
        private void EditPrint_Click(object sender, RoutedEventArgs e)
        {
            EditRelocation(3, (sender as Button).Tag.ToString());
        }

        /// <summary>
        /// Prints the transfer as it was loaded. Unsaved changes in the grid are not included.
        /// </summary>
        private void Print_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (factorPrev != null)
                {
                    PrintRelocation((sender as Button).Tag.ToString(), factorPrev.Factor_ID);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region TextBoxState & DockPanel

        /// <summary>
        /// Enter loads by the typed number, PageUp opens the search, and Down moves into the first
        /// row's quantity column when a list is bound.
        /// </summary>
        private void txtNunber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // Passing 0 makes LoadRelocation look the transfer up by the text in this box.
                    LoadRelocation(0);
                }
                else if (e.Key == Key.Prior)
                {
                    // Focus returns to the number box after the search closes, ready for another
                    // lookup.
                    SearchA(); txtNunber.Focus(); e.Handled = true;
                }
                else if (e.Key == Key.Down && grdFactor.ItemsSource != null)
                {
                    // Row 0 is selected first, so the queued edit opens display index 4, the
                    // quantity column, on that row.
                    grdFactor.Focus();
                    grdFactor.SelectedIndex = 0;

                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns.Where(w => w.DisplayIndex == 4).FirstOrDefault());
                        grdFactor.Focus();
                        grdFactor.BeginEdit();
                    }));

                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        /// <summary>
        /// The SavePrint shortcut also calls this handler with a null argument, and it is reached
        /// only while the edit buttons are enabled.
        /// </summary>
        private void splbtnEditPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The split button's own click uses the first template in the list.
                if ((splbtnEditPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    string FilePath = ((splbtnEditPrint.DropDownContent as StackPanel).Children[0] as Button).Tag.ToString();
                    EditRelocation(3, FilePath);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints the loaded transfer with the first print-only template. With no templates, or
        /// before any transfer is loaded, nothing happens.
        /// </summary>
        private void splbtnPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    string strFilePath = ((splbtnPrint.DropDownContent as StackPanel).Children[0] as Button).Tag.ToString();
                    if (factorPrev != null)
                        PrintRelocation(strFilePath, factorPrev.Factor_ID);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The unit list opens as soon as its editor appears, so a unit can be picked with the
        /// keyboard right away.
        /// </summary>
        private void cmbUnitProduct_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ComboBox).IsDropDownOpen = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Recomputes the shown quantity of the selected row each time the unit list closes, so the
        /// number follows the new unit.
        /// </summary>
        private void cmbUnitProduct_DropDownClosed_1(object sender, EventArgs e)
        {
            try
            {
                if (grdFactor.SelectedIndex > -1)
                {
                    int row = grdFactor.SelectedIndex;
                    CalcuteCount(lstFactor[row]);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Converts the stored total (FactorDetail_Count, kept in the third unit) into the unit
        /// picked in the combo for display. A zero ratio is treated as 1, so a missing ratio never
        /// divides by zero. Example: total 120, RatioSecondTofirst 2 and RatioThirdToSecond 12
        /// shown in unit1 gives 120 / (2 * 12) = 5; shown in unit2 it gives 120 / 12 = 10.
        /// </summary>
        private void CalcuteCount(SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail factorRow)
        {
            try
            {

                // A row with no product, a zero or negative total, or no unit picked shows the raw
                // total unchanged.
                if (factorRow.FactorDetail_ProductID != 0 && factorRow.FactorDetail_Count > 0 && factorRow.selectUnit != null)
                {
                    // If the selected unit matches none of unit1, unit2 and unit3, DisplayCount
                    // keeps its previous value.
                    if (factorRow.selectUnit.idUnit == factorRow.unit1)
                    {
                        // With a zero ratio counted as 1, a total of 30 with RatioSecondTofirst 0
                        // and RatioThirdToSecond 3 gives 30 / (1 * 3) = 10 in unit1.
                        factorRow.DisplayCount = ((factorRow.FactorDetail_Count) / (decimal)((factorRow.RatioSecondTofirst == 0 ? 1 : factorRow.RatioSecondTofirst) * (factorRow.RatioThirdToSecond == 0 ? 1 : factorRow.RatioThirdToSecond)));
                    }
                    else if (factorRow.selectUnit.idUnit == factorRow.unit2)
                    {
                        factorRow.DisplayCount = ((factorRow.FactorDetail_Count) / ((decimal)(factorRow.RatioThirdToSecond == 0 ? 1 : factorRow.RatioThirdToSecond)));
                    }
                    else if (factorRow.selectUnit.idUnit == factorRow.unit3)
                    {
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
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Up and Down step the combo's selection one item at a time, stopping at the first and the
        /// last item.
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
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Shows each action's shortcut key text beside its button.
        /// </summary>
        private void shortcutKey()
        {
            txbEditNext.Text = KeyboardShortcut.PKSaveNext;
            txbEditAndClose.Text = KeyboardShortcut.PKEditClose;
            txbPrint.Text = KeyboardShortcut.PKPrint;
            txbEditPrint.Text = KeyboardShortcut.PKSavePrint;
            txbDelete.Text = KeyboardShortcut.PKDelete;
            txbCancel.Text = KeyboardShortcut.PKClose;
        }

        /// <summary>
        /// Runs each time the control is loaded. It restores the column settings, sets the culture,
        /// focuses the number box, shows the shortcut texts and rechecks a transfer that is already
        /// loaded.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                ClassSettings st = new ClassSettings();
                // Column settings are kept under 105, the same key Expander_Collapsed_1 saves
                // under.
                st.LoadSettingsDataGrid(grdFactor.Columns.ToList(), 105, false);

                // The thread culture is set to Persian so that dates and numbers parse and format
                // in that calendar.
                System.Threading.Thread.CurrentThread.CurrentCulture = new PersianCulture();
                System.Threading.Thread.CurrentThread.CurrentUICulture = new PersianCulture();
                txtNunber.Focus();

                shortcutKey();


                #region .: بررسی وجود فاکتور :.

                // When a transfer has been loaded, it is checked again against the database. If it
                // was deleted or edited elsewhere, every editing and print control is disabled.
                if (this.factorPrev != null)
                {
                    if (this.factorPrev.Factor_ID > 0)
                    {
                        // Only the report constructor loads a transfer before this event, so in
                        // practice this check covers that view.
                        AccountingDataContext.Factor result = LoadOperation.GetCheckExitID(this.factorPrev.Factor_ID);
                        if (result == null)
                        {
                            // The report view skips the message but still disables the controls.
                            if (!IsReport)
                                GartevelMessageBox.Show(Lang.ChangLanguage("Message.DoyouwantPayNumber", "این سند قبلا حذف یا ویرایش شده است"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                            grdFactor.IsEnabled = false;
                            btnEditNext.IsEnabled = false;
                            splbtnPrint.IsEnabled = false;
                            btnEditClose.IsEnabled = false;
                            splbtnEditPrint.IsEnabled = false;
                            btnDelete.IsEnabled = false;

                        }
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        //متد تغییر فوکوس کنترلها
        private void changeFocuse()
        {
            try
            {
                // Moves keyboard focus one step forward from whatever holds it. With nothing
                // focused it does nothing.
                TraversalRequest t = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyform = Keyboard.FocusedElement as UIElement;
                if (keyform != null)
                {
                    keyform.MoveFocus(t);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        //رویداد زدن کلید های میانبر
        private void UcEditRelocationProduct_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey maps the pressed key to KeyboardShortcut.KeyOperation, which the switch
                // below reads.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    //ذخیره بستن
                    case KeyOperationM.SaveClose:
                        // Shortcuts act only when the matching buttons are enabled and visible, so
                        // the read-only report view ignores save keys.
                        if (btnEditClose.IsEnabled && btnEditNext.IsEnabled && splbtnEditPrint.IsEnabled)
                        {
                            if (btnEditNext.Visibility == Visibility.Visible)
                            {
                                changeFocuse();
                                EditRelocation(2);
                            }
                        }
                        break;
                    //ذخیره جدید
                    case KeyOperationM.SaveNew:
                        if (btnEditClose.IsEnabled && btnEditNext.IsEnabled && splbtnEditPrint.IsEnabled)
                        {
                            if (splbtnEditPrint.Visibility == Visibility.Visible)
                            {
                                changeFocuse();
                                EditRelocation(1);
                            }
                        }
                        break;
                    //چاپ
                    case KeyOperationM.Print:
                        // Print has no enabled or visibility check, so the shortcut also prints in
                        // the read-only report view, where splbtnPrint stays visible.
                        changeFocuse();
                        // The handler ignores its arguments, so passing null is allowed here.
                        splbtnPrint_Click(sender, null); //باید حتماً آرگومان دوم نال گذاشته بشه
                        break;
                    //ذخیره - چاپ
                    case KeyOperationM.SavePrint:
                        if (btnEditClose.IsEnabled && btnEditNext.IsEnabled && splbtnEditPrint.IsEnabled)
                        {
                            if (btnEditClose.Visibility == Visibility.Visible)
                            {
                                changeFocuse();
                                splbtnEditPrint_Click(sender, null);//باید حتماً آرگومان دوم نال گذاشته بشه
                            }
                        }
                        break;
                    // حذف
                    case KeyOperationM.Delete:
                        // Delete acts only while the button is enabled and visible, so
                        // warehouse-created transfers and the report view ignore it.
                        if (btnDelete.IsEnabled && btnDelete.Visibility == Visibility.Visible)
                        {
                            changeFocuse();
                            btnDelete_Click(sender, null);//باید حتماً آرگومان دوم نال گذاشته بشه
                        }
                        break;
                    // انصراف
                    case KeyOperationM.Close:
                        // Same confirmation as btnClose_Click, and only while that button is
                        // visible, so the report view cannot close this way.
                        if (btnClose.IsEnabled && btnClose.Visibility == Visibility.Visible)
                        {
                            if (GartevelMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                            {
                                Classes.StaticVariable.mainWindows.closeWin(this);
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Builds the print-only template list. Its buttons print the loaded transfer through
        /// Print_Click without saving.
        /// </summary>
        private void SplbtnPrint_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                csReportFilePrint ReportFile = new csReportFilePrint();
                // Called with atf alone, whereas the save-and-print list also passes an empty
                // string.
                List<csReportFilePrint> lstReportFile = ReportFile.GetPrintFile(atf);
                foreach (var item in lstReportFile)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (Button item in stpPrint.Children)
                {
                    item.Click += Print_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Saves the grid's columns under 105 when the expander collapses, and UserControl_Loaded
        /// reads them back on the next load.
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                ClassSettings st = new ClassSettings();
                st.SaveSettingsDataGrid(grdFactor.Columns.ToList(), 105);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens product monitoring for the selected row's product in a modal window of 920 by 670.
        /// Rows without a product, or no selection, are ignored.
        /// </summary>
        private void MenuMonitorProduct_Click_1(object sender, RoutedEventArgs e)
        {
            if (grdFactor.SelectedItem != null && (grdFactor.SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).FactorDetail_ProductID != 0)
            {
                UcMonitoringProduct ucMonitoringProduct = new UcMonitoringProduct((int)(grdFactor.SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).FactorDetail_ProductID);
                Window window = new Window();
                window.Content = ucMonitoringProduct;
                window.FontFamily = this.FontFamily;
                window.FontSize = this.FontSize;
                window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                window.Height = 670;
                window.Width = 920;
                window.ShowDialog();
            }
        }

        private void btnAttachFle_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // FactorID is never assigned in this screen, so the window receives 0 as the
                // document id.
                winFileAttachment win = new winFileAttachment(lstFile, FactorID, 38, IsReport);
                win.ShowDialog();
                // The window's list replaces lstFile, and EditRelocation saves it with the next
                // successful edit.
                lstFile = win.lstFileAttach;
                // Example: with 3 files the tooltip shows the "with" text, then 3, then the
                // attachment text.
                btnAttachFile.ToolTip = Lang.ChangLanguage("Message.With", "دارای") + " " + lstFile.Count + " " + Lang.ChangLanguage("General.ZamaFile", "فایل ضمیمه");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #region Print Lable

        /// <summary>
        /// Prints with the first label template. With no templates, Children[0] throws and the
        /// exception is logged.
        /// </summary>
        private void splbtnlableprint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                PrintLable(stpPrintlable.Children[0], e);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Shared by the template buttons and the split button. sender must be a Button whose Tag
        /// holds the label template path.
        /// </summary>
        void PrintLable(object sender, RoutedEventArgs e)
        {
            try
            {
                string filePath = ((sender as Button)).Tag.ToString();
                // Labels are printed only when the first row has a product. An empty grid throws
                // and the exception is logged.
                if (((grdFactor.ItemsSource as List<ClassFactorDetail>).FirstOrDefault()).FactorDetail_ProductID > 0)
                {
                    winSelectProductLablePrint win = new winSelectProductLablePrint();
                    win.FontFamily = this.FontFamily;
                    win.FontSize = this.FontSize;
                    win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    win.ShowDialog();
                    // The dialog's PrintLabelStatus goes to GetlabalePrintCount together with
                    // every row in the grid.
                    int type = win.PrintLabelStatus;
                    List<ProductLabelPrint> ProductLB = new SharedDLL.DocumentEngine.OperationLoad.csLablePrint().GetlabalePrintCount((grdFactor.ItemsSource as List<ClassFactorDetail>), type);
                    // Labels are printed for the current user with the chosen template.
                    new csPrintPrepare().PrintLabel(filePath, SharedClassStatic.USID, ProductLB);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Rebuilds the label template buttons on each load, and each is wired to PrintLable.
        /// </summary>
        private void splbtnlableprint_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrintlable.Children.Clear();
                csReportFilePrint ReportFile = new csReportFilePrint();
                // Template group 66 holds the label layouts.
                List<csReportFilePrint> lstReportFile = ReportFile.GetPrintFile(66);
                foreach (var item in lstReportFile)
                {
                    stpPrintlable.Children.Add(item.pButton);
                }
                foreach (Button item in stpPrintlable.Children)
                {
                    item.Click += PrintLable;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

    }
}
