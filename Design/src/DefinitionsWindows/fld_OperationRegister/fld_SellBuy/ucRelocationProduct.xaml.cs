/*
 * Lets the user build a list of product rows, each moving a quantity from a source store to a
 * destination store, and saves the rows as one relocation document. UserControl_Loaded seeds
 * lstFactor with one empty row and binds it to grdFactor. From then on the grid's editing and key
 * handlers open dialogs (product search, packing, units, serials, attributes), copy stores down
 * from the row above, add and delete rows and move the current cell. Product_Closing fills a row
 * through LoadOperation.Relocation_Load. SaveFactor validates every row, optionally checks stock,
 * asks for confirmation and writes the header and rows through Save_Realocation_toDB, then saves
 * attachments, logs, and reopens, closes or prints. lstFactor is shared by nearly every handler
 * and indexed by grdFactor.SelectedIndex, and many handlers refresh the grid by clearing
 * ItemsSource and assigning the list again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass.classes;
using Design.Classes;
using Microsoft.Windows.Controls;
using System.ComponentModel;
using Report.fld_Report;
using SharedDLL.fld_ControlClass;
using SharedDLL.DocumentEngine.OperationLoad;
using Report;
using SharedDLL.fld_Control.fld_OnDemandControl;
using DataBase;
using System.Windows.Resources;
using AccountingDataContext;
using Report.SQLReport.Controls.Product;
using System.Windows.Controls.Ribbon;
using SharedDLL.fld_ControlClass.fld_Packing;
using System.Data.Linq.SqlClient;
using DataBase.GetFromDatabase;
using SharedDLL.fld_ControlClass.fld_Repository;
using Design.DefinitionsWindows.fld_Reports.fld_Store;
using SharedDLL.fld_Control.fld_OnDemandControl;
using Design.DefinitionsWindows.fld_Produce.fld_registernew;
using WPFTaskbarNotifier;


namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for ucRelocationProduct.xaml
    /// </summary>
    public partial class ucRelocationProduct : UserControl
    {
        /// <summary>
        /// The rows shown in grdFactor; handlers index it with grdFactor.SelectedIndex, so it must
        /// hold the same rows in the same order as the grid. PreviewKeyDown re-reads it from
        /// ItemsSource on every key, so it follows whatever list the grid shows, including one
        /// returned by Relocation_Load or loaded from a document in the Havale menus.
        /// </summary>
        List<ClassFactorDetail> lstFactor;
        /// <summary>
        /// Data access for the relocation: the next document number (Relocation_Factor), filling a
        /// row from a chosen product (Relocation_Load), saving (SaveRelocation) and reloading a
        /// saved document for printing (Relocation_PrintFactor).
        /// </summary>
        GetEnterExitProductLoad LoadOperation = new GetEnterExitProductLoad();
        /// <summary>
        /// Stock checks: GetProductFactorCountList checks all rows at save time, and
        /// GetProductFactorCountStore checks one row against its source store in
        /// ControlOption_Can_Sale_more_than_Stock.
        /// </summary>
        csAttributeProduct LoadAttribute = new csAttributeProduct();
        /// <summary>
        /// cc_MouseDoubleClick sets this to false after its own attribute dialog closes, so the
        /// next BeginningEdit on the attribute column does not open the dialog a second time;
        /// BeginningEdit then sets it back to true on every call.
        /// </summary>
        bool IsOpenAttribute = true;
        /// <summary>
        /// Receives the out value of the winInsertSerials constructor; false makes BeginningEdit
        /// show a warning once the serial dialog closes.
        /// </summary>
        bool IsSerialSuccssed = true;
        string unit = "";
        int select = 0;
        public ucRelocationProduct()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set by PreviewKeyDown when PageDown is pressed in an empty description cell, so the
        /// following CellEditEnding skips storing that description in the temp dictionary once and
        /// then clears the flag.
        /// </summary>
        bool IsPageUpOrDown = false;
        /// <summary>
        /// The last product picked in the search window; ControlOption_Can_Sale_more_than_Stock
        /// checks its Product_Type before doing any stock check.
        /// </summary>
        csProduct ProductSearch = new csProduct();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// The panel that hosts this control when the DockPanel constructor is used; btnClose_Click
        /// removes the control from it.
        /// </summary>
        DockPanel dkp = new DockPanel();
        /// <summary>
        /// Passed to GetPrintFile in splbtnPrint_Loaded to list the print layouts offered for this
        /// screen.
        /// </summary>
        int atf = 69;
        /// <summary>
        /// Used only for the CalcForFactor call that recomputes a row after its unit changes.
        /// </summary>
        ClassFactorDetail fdClass = new ClassFactorDetail();
        /// <summary>
        /// WPF can raise Loaded again each time the control re-enters the visual tree; this flag
        /// makes the setup in UserControl_Loaded_1 run once, so rows already entered are not
        /// replaced by a fresh empty list.
        /// </summary>
        bool flagLoad = false;

        /// <summary>
        /// Keeps the host panel so the control can later remove itself from it; the parameterless
        /// constructor leaves dkp as its own empty panel.
        /// </summary>
        public ucRelocationProduct(DockPanel _dkp)
        {
            dkp = _dkp;
            InitializeComponent();
        }

        /// <summary>
        /// Attachments chosen in btnAttachFile_Click_1; they are written with the new document ID
        /// after a successful save and then cleared.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.csFileAttach> lstFile = new List<SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.csFileAttach>();
        /// <summary>
        /// Filled through the out parameter of GetHavaleFactor when rows are loaded from an
        /// existing document; its date and number then fill the header fields.
        /// </summary>
        AccountingDataContext.Havale HavaleFactor = new AccountingDataContext.Havale();
        GetFactorForLoad LoadFactorItem = new GetFactorForLoad();

        /// <summary>
        /// Returns the next relocation number from LoadOperation. On any exception it logs the
        /// error and returns 0. UserControl_Loaded_1 calls it to display the number, and
        /// Save_Realocation_toDB calls it again at save time, so the stored number is fetched fresh
        /// rather than read from txtNunber.
        /// </summary>
        private decimal GetFishNum()
        {
            decimal Num = 0;
            try
            {
                Num = LoadOperation.Relocation_Factor(null);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return Num;
        }

        #region Event Handlers

        #region Menu detail

        private void MenuDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                DeleteRow();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Appends an empty row only when the last row has both stores set and they differ. If
        /// either store is null it does nothing and shows no message; if they are equal it shows a
        /// warning. It reads lstFactor[Count - 1], so the list must already hold at least one row.
        /// </summary>
        private void AddNewRow()
        {
            try
            {
                if (lstFactor[lstFactor.Count - 1].FactorDetail_StoreID != null && lstFactor[lstFactor.Count - 1].FinalStoreID != null)
                {
                    if (lstFactor[lstFactor.Count - 1].FactorDetail_StoreID != lstFactor[lstFactor.Count - 1].FinalStoreID)
                    {
                        ClassFactorDetail model = new ClassFactorDetail();

                        // UpdateLayoutDataGrid commits or cancels the open edit and unbinds the
                        // grid, and the list is bound again so the grid regenerates its rows,
                        // including the new one.
                        lstFactor.Add(model);

                        UpdateLayoutDataGrid();

                        grdFactor.ItemsSource = lstFactor;
                        // Resets the static Factor.MegdarKala that unit_Closing reads. There a
                        // value above 1 replaces the row count, and unit_Closing sets it back to 0
                        // afterwards.
                        Factor.MegdarKala = 1;
                        // Collapses the per-row visible marker on the previous last row so only
                        // the newest row shows it; DeleteRow, the Escape key and
                        // grdFactor_UnloadingRow_1 set the last row back to Visible.
                        lstFactor[lstFactor.Count - 2].visible = Visibility.Collapsed;
                        grdFactor.Focus();
                        grdFactor.SelectedIndex = grdFactor.Items.Count - 1;
                        // Deferred through the dispatcher so the cell at display index 2 of the
                        // new row is selected only after the grid has rebuilt its rows from the
                        // rebound list; done at once, the new row container may not exist yet.
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdFactor.CurrentCell = new System.Windows.Controls.DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns.Where(w => w.DisplayIndex == 2).FirstOrDefault());
                            grdFactor.Focus();
                            grdFactor.BeginEdit();
                        }), null);
                    }
                    else
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ThisProductNotTranslate", "انبار مبدا و مقصد نباید یکسان نباشند"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region DataGrid Factor Event Handlers

        /// <summary>
        /// Instead of plain text editing, the product, count, serial and attribute columns open
        /// modal dialogs when editing begins. Each dialog's result reaches the row either through
        /// its Closing handler (Product_Closing, unit_Closing, serial_Closing) or by reading the
        /// dialog's fields after ShowDialog returns. Exceptions are logged and the edit goes on.
        /// </summary>
        private void grdFactor_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                if (e.Column == colPrCode || e.Column == colPrName)
                {
                    // The search window reports its selection through Product_Closing, which runs
                    // while the window is closing and so before ShowDialog returns here.
                    winSearchProduct aa = new winSearchProduct(41, false, 0, true, true, false, false);
                    aa.Closing += new CancelEventHandler(Product_Closing);

                    aa.FontFamily = this.FontFamily;
                    aa.FontSize = this.FontSize;
                    aa.ShowDialog();

                    // Saves the size the user left the search window at, under key 89, once the
                    // dialog has closed.
                    new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(aa.Width), Convert.ToInt32(aa.Height), 89);
                }
                else if (e.Column == colPrCount)
                {
                    if (grdFactor.SelectedItem != null)
                    {
                        // Rows flagged for packing get the packing dialog. Other rows get the unit
                        // dialog, and only when at least two of unit1, unit2 and unit3 are
                        // non-zero.
                        if ((e.Row.Item as ClassFactorDetail).FactorDetail_ProductPacking || (e.Row.Item as ClassFactorDetail).FactorDetail_ProductPacking3Unit)
                        {
                            fld_OperationRegister.fld_Packing.winExitPacking aa = new fld_OperationRegister.fld_Packing.winExitPacking((int)(e.Row.Item as ClassFactorDetail).FactorDetail_ProductID, e.Row.Item as ClassFactorDetail, false, (e.Row.Item as ClassFactorDetail).FactorDetail_ProductPacking_unit1_str, (e.Row.Item as ClassFactorDetail).FactorDetail_ProductPacking_unit2_str);
                            aa.ShowDialog();
                            // Packing lines with MetrazhKol of 0 or less are dropped before
                            // summing. For example, lines (MetrazhKol 2.5, Count 3) and
                            // (MetrazhKol 1.5, Count 2) give a count of 4.0 when
                            // FactorDetail_ProductPacking is set, a unit-1 total of 5 and a unit-2
                            // total of 4.0.
                            var all = (aa.grdSale.ItemsSource as List<csPacking>).Where(p => p.MetrazhKol > 0);
                            if ((e.Row.Item as ClassFactorDetail).FactorDetail_ProductPacking)// bara masraf sath kala dar nazar gerefte shode
                            {
                                (e.Row.Item as ClassFactorDetail).FactorDetail_Count = (decimal)all.Sum(p => p.MetrazhKol);//baes mishe dar besteh bandi sath e kala taeen shavad
                                (e.Row.Item as ClassFactorDetail).FactorDetail_DisplayCount = (decimal)all.Sum(p => p.MetrazhKol);
                                (e.Row.Item as ClassFactorDetail).DisplayCount = (decimal)all.Sum(p => p.MetrazhKol);
                                // The same totals are written to both the edited row item and
                                // lstFactor at the selected index, so either reference holds them.
                                lstFactor[grdFactor.SelectedIndex].FactorDetail_Count = (decimal)all.Sum(p=>p.MetrazhKol);//baes mishe dar besteh bandi sath e kala taeen shavad
                                lstFactor[grdFactor.SelectedIndex].FactorDetail_DisplayCount = (decimal)all.Sum(p=>p.MetrazhKol);//baes mishe dar besteh bandi sath e kala taeen shavad
                                lstFactor[grdFactor.SelectedIndex].DisplayCount = (decimal)all.Sum(p=>p.MetrazhKol);//baes mishe dar besteh bandi sath e kala taeen shavad
                            }
                            (e.Row.Item as ClassFactorDetail).Displaycount_unit1_PackingDetail = all.Sum(p => p.Count);//masraf tedad dar nazar gerefte shode
                            lstFactor[grdFactor.SelectedIndex].Displaycount_unit1_PackingDetail = all.Sum(p => p.Count);// masraf tedad
                            (e.Row.Item as ClassFactorDetail).Displaycount_unit2_PackingDetail = (decimal)all.Sum(p => p.MetrazhKol);//baes mishe dar besteh bandi sath e kala taeen shavad
                            lstFactor[grdFactor.SelectedIndex].Displaycount_unit2_PackingDetail = (decimal)all.Sum(p => p.MetrazhKol);
                            (e.Row.Item as ClassFactorDetail).FactorDetail_PackingList = all.ToList();// yek kopy azin list dare baraye bad e sakhte shodan database factor pakcing
                            lstFactor[grdFactor.SelectedIndex].FactorDetail_PackingList = all.ToList(); // yek kopy azin list dare baraye bad e sakhte shodan database factor pakcingt
                            // A store picked in the packing dialog (any index above 0) becomes the
                            // row's source store. Its name is looked up in the row's StroePr list
                            // by ID. Index 0 leaves the source store as it was.
                            if (aa.cmbStore.SelectedIndex > 0)
                            {
                                int packing_storeid = int.Parse((aa.cmbStore.SelectedItem as ComboBoxItem).Tag.ToString());
                                (e.Row.Item as ClassFactorDetail).FactorDetail_StoreID = packing_storeid;
                                (e.Row.Item as ClassFactorDetail).SelectedStore = (e.Row.Item as ClassFactorDetail).StroePr.Where(p => p.StoreID == packing_storeid).FirstOrDefault();
                                (e.Row.Item as ClassFactorDetail).FactorDetail_StoreName = (e.Row.Item as ClassFactorDetail).StroePr.Where(p => p.StoreID == packing_storeid).FirstOrDefault().StoreName;
                            }
                        }
                        else
                        {
                            if (((e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit2 != 0) || ((e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0) || ((e.Row.Item as ClassFactorDetail).unit2 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0))
                            {
                                WinUnitProductxaml aaa = new WinUnitProductxaml(e.Row.Item as ClassFactorDetail);
                                aaa.Closing += new CancelEventHandler(unit_Closing);
                                aaa.ShowDialog();
                            }
                        }
                    }
                }
                else if (e.Column == colSerial)
                {
                    // The out argument is assigned inside the constructor, so IsSerialSuccssed
                    // holds the value set when the window was built, not anything decided while it
                    // was open.
                    winInsertSerials aa = new winInsertSerials(grdFactor.SelectedItem as ClassFactorDetail, 38, out IsSerialSuccssed, 1);
                    aa.Closing += new CancelEventHandler(serial_Closing);
                    aa.ShowDialog();

                    if (!IsSerialSuccssed)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "سریال کالا موجود نمی باشد"), Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }
                else if (e.Column == colAttribute && IsOpenAttribute)
                {
                    winSelectAttribute aa = new winSelectAttribute(grdFactor.SelectedItem as ClassFactorDetail, 38, false);
                    aa.ShowDialog();
                    grdFactor.UpdateLayout();
                    IsOpenAttribute = true;
                }
                IsOpenAttribute = true;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Finishes a cell edit according to its column. The unit column copies the chosen unit ID.
        /// The store columns copy an empty store from the row above. The description column stores
        /// the text in the temp dictionary. The count column copies DisplayCount into
        /// FactorDetail_Count. The list is then bound again and the selection restored to the same
        /// index.
        /// </summary>
        private void grdFactor_CellEditEnding_1(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                if (grdFactor.SelectedIndex > -1)
                {
                    #region pei

                    int Index = grdFactor.SelectedIndex;

                    if (e.Column == colUnit)
                    {
                        // selectUnit is bound to the unit combo; only its ID is stored in the row.
                        lstFactor[Index].FactorDetail_ProductUnit = lstFactor[Index].selectUnit.idUnit;
                    }
                    else if (e.Column == colFirstStore && Index > 0 && lstFactor[Index].FactorDetail_StoreID == null && lstFactor[Index - 1].FactorDetail_StoreID != null)
                    {
                        lstFactor[Index].FactorDetail_StoreID = lstFactor[Index - 1].FactorDetail_StoreID;
                        lstFactor[Index].FactorDetail_StoreName = lstFactor[Index - 1].FactorDetail_StoreName;
                        lstFactor[Index].SelectedStore = lstFactor[Index - 1].SelectedStore;
                        UpdateLayoutDataGrid();
                    }
                    else if (e.Column == colFinalStore && Index > 0 && lstFactor[Index].FinalStoreID == null && lstFactor[Index - 1].FinalStoreID != null)
                    {
                        lstFactor[Index].FinalStoreID = lstFactor[Index - 1].FinalStoreID;
                        lstFactor[Index].FinalStoreName = lstFactor[Index - 1].FinalStoreName;
                        lstFactor[Index].SelectedFinalStore = lstFactor[Index - 1].SelectedFinalStore;
                        UpdateLayoutDataGrid();
                    }
                    else if (e.Column == colDesc && lstFactor[Index].FactorDetail_Description != "")
                    {
                        if (!IsPageUpOrDown)
                        {
                            csTempDictionary td = new csTempDictionary();
                            td.InsertTempDictionary(lstFactor[Index].FactorDetail_Description);
                        }
                        else
                        {
                            IsPageUpOrDown = false;
                        }
                    }
                    else if (e.Column == colPrCount)
                    {
                        // FactorDetail_Count is the value that gets saved and checked, while
                        // DisplayCount is what the cell shows, so they are synced here when the
                        // count edit ends.
                        lstFactor[Index].FactorDetail_Count = lstFactor[Index].DisplayCount;
                    }
                    grdFactor.ItemsSource = lstFactor;
                    grdFactor.SelectedIndex = Index;

                    #endregion
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Runs the per-row stock check when a row edit ends; any message and any DisplayCount
        /// reset happen inside ControlOption_Can_Sale_more_than_Stock, and this handler only
        /// returns early on false.
        /// </summary>
        private void grdFactor_RowEditEnding(object sender, DataGridRowEditEndingEventArgs e)
        {
            try
            {
               if(! ControlOption_Can_Sale_more_than_Stock())
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// When a row container is unloaded and more than one item remains, the last row's marker
        /// is made visible and the list is bound again.
        /// </summary>
        private void grdFactor_UnloadingRow_1(object sender, DataGridRowEventArgs e)
        {
            try
            {
                if (grdFactor.Items.Count > 1)
                {
                    lstFactor[lstFactor.Count - 1].visible = Visibility.Visible;
                    UpdateLayoutDataGrid();

                    grdFactor.ItemsSource = lstFactor;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Keyboard handling inside the grid. Enter and Left move to the next editable column,
        /// Right moves back, and Insert adds a row. Delete removes the selected row, Escape drops a
        /// trailing row with no product, and PageDown in the description opens the dictionary. Each
        /// of these except Insert marks the key handled so the grid's default behaviour does not
        /// also run.
        /// </summary>
        private void grdFactor_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                lstFactor = grdFactor.ItemsSource as List<ClassFactorDetail>;

                if (e.Key == Key.Return)
                {
                    GoToNextCell();
                    e.Handled = true;
                }
                else if (e.Key == Key.Left)
                {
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
                else if (e.Key == Key.Delete && !((grdFactor.CurrentCell.Column?.GetCellContent(grdFactor.CurrentCell.Item)?.Parent as System.Windows.Controls.DataGridCell)?.IsEditing ?? false))
                {
                    DeleteRow();
                    e.Handled = true;
                }

                // in Escape
                else if (e.Key == Key.Escape && !lstFactor[grdFactor.Items.Count - 1].FactorDetail_ProductCode.HasValue && grdFactor.Items.Count > 1)
                {
                    try
                    {
                        lstFactor.Remove(lstFactor[grdFactor.Items.Count - 1]);
                        lstFactor[grdFactor.Items.Count - 1].visible = Visibility.Visible;
                        grdFactor.CancelEdit();
                        grdFactor.CommitEdit();
                        grdFactor.ItemsSource = null;
                        grdFactor.ItemsSource = lstFactor;
                        e.Handled = true;
                    }
                    catch (Exception ae)
                    {
                        System.Windows.MessageBox.Show(ae.Message);
                        System.Windows.MessageBox.Show(ae.ToString());
                    }
                }
                // PageDown (Key.Next) in the description column opens the dictionary for that
                // cell's TextBox; an empty cell sets IsPageUpOrDown so the following
                // CellEditEnding does not store an empty description.
                if (e.Key == Key.Next && grdFactor.CurrentCell.Column == colDesc)
                {
                    if ((grdFactor.CurrentCell.Column.GetCellContent(grdFactor.CurrentCell.Item) as TextBox).Text == "")
                    {
                        IsPageUpOrDown = true;
                    }
                    csShowDictionary showdic = new csShowDictionary();
                    showdic.dictionary(grdFactor.CurrentCell.Column.GetCellContent(grdFactor.CurrentCell.Item) as TextBox);
                    e.Handled = true;
                }

                //agar Pakcing feal bashad vaghti harkat ye toli dari b bad
                if ((grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_ProductPacking && grdFactor.CurrentCell.Column == colPrCount || grdFactor.CurrentCell.Column == colPackingSumCountUnit1 || grdFactor.CurrentCell.Column == colPackingSumCountUnit2)
                {
                    e.Handled = true;
                    GoToNextCell();
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the attribute dialog for the selected row on double-click and clears
        /// IsOpenAttribute, so the BeginningEdit that may follow does not open it again.
        /// </summary>
        private void cc_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                winSelectAttribute aa = new winSelectAttribute(grdFactor.SelectedItem as ClassFactorDetail, 38, false);
                aa.ShowDialog();
                grdFactor.UpdateLayout();
                IsOpenAttribute = false;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// After the serial dialog closes, moves the current cell forward. Display index 9 is
        /// treated as the last column and wraps to column 0 without editing. Otherwise it skips
        /// collapsed columns, stopping at the second-to-last index. For example, from index 5 with
        /// 6 and 7 collapsed it lands on 8 and begins editing.
        /// </summary>
        private void serial_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                if (grdFactor.CurrentCell.Column.DisplayIndex == 9)
                {
                    // All cell moves here are deferred so they run after the dialog has closed and
                    // focus has returned to the grid.
                    this.Dispatcher.BeginInvoke(
                        new Action(() =>
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]);
                            grdFactor.Focus();
                        }), null);
                    return;
                }
                int index = grdFactor.CurrentCell.Column.DisplayIndex + 1;
                while (index < grdFactor.Columns.Count - 1 && grdFactor.Columns[index].Visibility == System.Windows.Visibility.Collapsed)
                {
                    index++;
                }
                if (index == 9 && grdFactor.Columns[index].Visibility == System.Windows.Visibility.Collapsed)
                {
                    this.Dispatcher.BeginInvoke(
                        new Action(() =>
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]);
                            grdFactor.Focus();
                        }), null);
                    return;
                }
                this.Dispatcher.BeginInvoke(
                        new Action(() =>
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns.Where(w => w.DisplayIndex == index).FirstOrDefault());
                            grdFactor.Focus();
                            grdFactor.BeginEdit();
                        }), null);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Applies the unit dialog's result to the selected row and then moves to the next column.
        /// Unlike serial_Closing, it does not skip collapsed columns, except that it wraps to
        /// column 0 when the next index is 9 and collapsed.
        /// </summary>
        private void unit_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                int a = grdFactor.SelectedIndex;

                for (int i = 0; i < lstFactor.Count; i++)
                {
                    if (grdFactor.SelectedIndex == i)
                    {
                        // A value above 1 in Factor.MegdarKala replaces the count. With 12 the row
                        // gets FactorDetail_Count 12 and DisplayCount 12; with 1 or 0 the existing
                        // count stays. The static is set back to 0 below so a later unit change
                        // does not reuse it.
                        lstFactor[i].FactorDetail_Count = (Factor.MegdarKala > 1) ? Factor.MegdarKala : lstFactor[i].FactorDetail_Count;

                        lstFactor[a].DisplayCount = lstFactor[a].FactorDetail_Count;
                        lstFactor[a].FactorDetail_Unit = lstFactor[a].selectUnit.unitTitle;
                        lstFactor[a].FactorDetail_ProductUnit = lstFactor[a].selectUnit.idUnit;

                        // The field unit overrides the title written just above only when it is
                        // set.
                        lstFactor[i].FactorDetail_Unit = string.IsNullOrEmpty(unit) ? lstFactor[i].FactorDetail_Unit : unit;

                        Factor.MegdarKala = 0;
                    }
                }

                UpdateLayoutDataGrid();
                grdFactor.ItemsSource = lstFactor;
                grdFactor.SelectedIndex = a;
                if (grdFactor.CurrentCell.Column.DisplayIndex == 9)
                {
                    this.Dispatcher.BeginInvoke(
                        new Action(() =>
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]);
                            grdFactor.Focus();
                        }), null);
                    return;
                }
                int index = grdFactor.CurrentCell.Column.DisplayIndex + 1;
                if (index == 9 && grdFactor.Columns[index].Visibility == System.Windows.Visibility.Collapsed)
                {
                    this.Dispatcher.BeginInvoke(
                        new Action(() =>
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]);
                            grdFactor.Focus();
                        }), null);
                    return;
                }
                this.Dispatcher.BeginInvoke(
                        new Action(() =>
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns.Where(w => w.DisplayIndex == index).FirstOrDefault());
                            grdFactor.Focus();
                            grdFactor.BeginEdit();
                        }), null);
                grdFactor.SelectedIndex = a;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Runs while the product search window closes. With no selection nothing changes. Three
        /// specific product codes are refused with a warning. Otherwise Relocation_Load builds the
        /// row at the selected index from the product, the grid is bound to the list it returns,
        /// and the cursor moves to display index 4 of that row in edit mode.
        /// </summary>
        private void Product_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                csProduct ls;
                ls = (sender as winSearchProduct).SearchProduct.SelectedProduct;
                if (ls != null)
                {
                    if (ls.Product_Code == 999123 || ls.Product_Code == 999140 || ls.Product_Code == 999141)
                    {
                        //قسمت ارز کالا است که قبال حق عملیات جابه جایی در موردش نداشتیم   و پر نشد
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ThisProductNotTranslate", "کالای مورد نظر قابل جابه‌جایی نمی باشد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    int index = grdFactor.SelectedIndex;

                    // The grid is unbound before Relocation_Load changes the rows, so no open edit
                    // is committed against a row that is being replaced.
                    UpdateLayoutDataGrid();
                    ProductSearch = ls;
                    grdFactor.ItemsSource = LoadOperation.Relocation_Load(lstFactor, ls, index);
                    grdFactor.SelectedIndex = index;

                    this.Dispatcher.BeginInvoke(
                        new Action(() =>
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns.Where(w => w.DisplayIndex == 4).FirstOrDefault());
                            grdFactor.Focus();
                            grdFactor.BeginEdit();
                        }), null);
                    grdFactor.SelectedIndex = index;
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Key-up navigation. Enter on the column headed "+" adds a row; elsewhere it steps to the
        /// next visible column with the same wrap at display index 9 as serial_Closing. Right and
        /// Left step one display index back or forward without skipping hidden columns, and the
        /// numeric-pad plus key adds a row.
        /// </summary>
        private void grdFactor_KeyUp(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.Key == Key.Return)
                {
                    if (grdFactor.CurrentCell.Column.Header.ToString() == "+")
                    {
                        AddNewRow();
                    }
                    else
                    {
                        if (grdFactor.CurrentCell.Column.DisplayIndex == 9)
                        {
                            this.Dispatcher.BeginInvoke(
                                new Action(() =>
                                {
                                    grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]);
                                    grdFactor.Focus();
                                }), null);
                            return;
                        }
                        int index = grdFactor.CurrentCell.Column.DisplayIndex + 1;
                        while (index < grdFactor.Columns.Count - 1 && grdFactor.Columns[index].Visibility == System.Windows.Visibility.Collapsed)
                        {
                            index++;
                        }
                        if (index == 9 && grdFactor.Columns[index].Visibility == System.Windows.Visibility.Collapsed)
                        {
                            this.Dispatcher.BeginInvoke(
                                new Action(() =>
                                {
                                    grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]);
                                    grdFactor.Focus();
                                }), null);
                            return;
                        }
                        this.Dispatcher.BeginInvoke(
                                new Action(() =>
                                {
                                    grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns.Where(w => w.DisplayIndex == index).FirstOrDefault());
                                    grdFactor.Focus();
                                    grdFactor.BeginEdit();
                                }), null);
                    }
                }
                else if (e.Key == Key.Right && grdFactor.CurrentCell.Column.DisplayIndex > 0)
                {
                    int index = grdFactor.CurrentCell.Column.DisplayIndex - 1;
                    this.Dispatcher.BeginInvoke(
                        new Action(() =>
                        {
                            grdFactor.Focus();
                            grdFactor.CurrentCell = new System.Windows.Controls.DataGridCellInfo(grdFactor.CurrentItem, grdFactor.Columns.Where(w => w.DisplayIndex == index).FirstOrDefault());
                            grdFactor.BeginEdit();
                        }), null);
                }
                else if (e.Key == Key.Left && grdFactor.CurrentCell.Column.DisplayIndex < 9)
                {
                    int index = grdFactor.CurrentCell.Column.DisplayIndex + 1;
                    this.Dispatcher.BeginInvoke(
                        new Action(() =>
                        {
                            grdFactor.Focus();
                            grdFactor.CurrentCell = new System.Windows.Controls.DataGridCellInfo(grdFactor.CurrentItem, grdFactor.Columns.Where(w => w.DisplayIndex == index).FirstOrDefault());
                            grdFactor.BeginEdit();
                        }), null);
                }
                else if (e.Key == Key.Add)
                    AddNewRow();

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Removes the selected row only when at least two rows exist, so the grid always keeps one
        /// row. It works on the list taken from ItemsSource, gives the new last row its marker
        /// back, and rebinds so the grid drops the removed item.
        /// </summary>
        private void DeleteRow()
        {
            try
            {
                if (grdFactor.SelectedIndex > -1 && grdFactor.Items.Count > 1)
                {
                    // The open edit is cancelled first so the grid does not try to commit into the
                    // row being removed.
                    grdFactor.CancelEdit();
                    List<ClassFactorDetail> lstFactor = grdFactor.ItemsSource as List<ClassFactorDetail>;

                    lstFactor.Remove(lstFactor[grdFactor.SelectedIndex]);
                    lstFactor[lstFactor.Count - 1].visible = Visibility.Visible;
                    grdFactor.CancelEdit();
                    grdFactor.ItemsSource = null;
                    grdFactor.ItemsSource = lstFactor;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Moves to the next editable column. Collapsed or read-only columns are passed over by
        /// making them current and calling itself again. For example, from index 3 with 4 read-only
        /// and 5 editable it passes through 4 and starts editing at 5. On the add column it adds a
        /// row. Past the last column it goes to display index 2 of the next row, or to column 0 of
        /// the last row without editing.
        /// </summary>
        private void GoToNextCell()
        {
            try
            {
                if (grdFactor.SelectedItem != null && grdFactor.CurrentCell != null)
                {
                    int a = grdFactor.Columns.Count;

                    if (grdFactor.CurrentCell.Column == colAdd)
                    {
                        AddNewRow();
                    }
                    else if (grdFactor.CurrentCell.Column.DisplayIndex < a - 1)
                    {
                        int Nextindex = grdFactor.CurrentCell.Column.DisplayIndex + 1;
                        // Display indices in a WPF DataGrid are unique and run from 0 to
                        // Columns.Count - 1, so a column with Nextindex exists while the current
                        // index is below Count - 1.
                        var next = grdFactor.Columns.Where(w => w.DisplayIndex == Nextindex).FirstOrDefault();
                        if (next.Visibility == System.Windows.Visibility.Collapsed || next.IsReadOnly == true)
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, next);
                            GoToNextCell();
                        }
                        else
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns.Where(w => w.DisplayIndex == Nextindex).FirstOrDefault());
                            grdFactor.Focus();
                            grdFactor.BeginEdit();
                        }


                    }
                    else if (grdFactor.SelectedIndex == grdFactor.Items.Count - 1)
                    {
                        grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]); ;
                        grdFactor.Focus();
                    }
                    else
                    {
                        grdFactor.SelectedIndex = grdFactor.SelectedIndex + 1;
                        grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns.Where(w => w.DisplayIndex == 2).FirstOrDefault()); ;
                        grdFactor.Focus();
                        grdFactor.BeginEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Moves back to the previous editable column, passing over collapsed or read-only ones by
        /// calling itself again. It never goes below display index 2, so columns 0 and 1 are not
        /// reached this way, and the walk can stop on a skipped column at index 2 without starting
        /// an edit.
        /// </summary>
        private void GoToPreviousCell()
        {
            try
            {
                if (grdFactor.SelectedItem != null && grdFactor.CurrentCell != null)
                {
                    int a = grdFactor.Columns.Count;

                    if (grdFactor.CurrentCell.Column.DisplayIndex > 2)
                    {
                        int PreviousInex = grdFactor.CurrentCell.Column.DisplayIndex - 1;
                        var mine = grdFactor.Columns.Where(w => w.DisplayIndex == PreviousInex).FirstOrDefault();
                        if (mine.Visibility == System.Windows.Visibility.Collapsed || mine.IsReadOnly == true)
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, mine);
                            GoToPreviousCell();
                        }
                        else
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, mine);
                            grdFactor.Focus();
                            grdFactor.BeginEdit();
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
        /// Moves keyboard focus to the next focusable element, so a cell being edited in the grid
        /// loses focus before a save reads the rows. Nothing happens when no element has focus.
        /// </summary>
        private void changeFocuse()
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
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region Combobox
        /// <summary>
        /// Opens the store combo's drop-down as soon as it loads, so entering the cell shows the
        /// store list at once.
        /// </summary>
        private void cmbFirstStorage_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ComboBox).IsDropDownOpen = true;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #region FirstList

        /// <summary>
        /// Focuses the source store list and preselects the row's current SelectedStore, or the
        /// first entry when the row has none.
        /// </summary>
        private void lsvFirstStore_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ListView).Focus();
                if ((sender as ListView).Items.Count > 0)
                {
                    if (grdFactor.SelectedIndex > -1 && (grdFactor.SelectedItem as ClassFactorDetail).SelectedStore != null)
                    {
                        (sender as ListView).SelectedItem = (grdFactor.SelectedItem as ClassFactorDetail).SelectedStore;
                    }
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
        /// Writes the picked store's ID and name into the row at the grid's selected index; the
        /// loop only matches that one index.
        /// </summary>
        private void lsvFirstStore_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (grdFactor.SelectedIndex > -1 && (sender as ListView).SelectedIndex > -1)
                {
                    for (int i = 0; i < lstFactor.Count; i++)
                    {
                        if (grdFactor.SelectedIndex == i)
                        {
                            lstFactor[i].FactorDetail_StoreID = ((sender as ListView).SelectedItem as ClassFactorDetail.StoreProduct).StoreID;
                            lstFactor[i].FactorDetail_StoreName = ((sender as ListView).SelectedItem as ClassFactorDetail.StoreProduct).StoreName;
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

        private void cmbFinalStorage_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ComboBox).IsDropDownOpen = true;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #region SecondList

        /// <summary>
        /// Focuses the destination store list and preselects an item with the same code as
        /// lsvFirstStore_Loaded_1.
        /// </summary>
        private void lsvFinalStore_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ListView).Focus();
                if ((sender as ListView).Items.Count > 0)
                {
                    if (grdFactor.SelectedIndex > -1 && (grdFactor.SelectedItem as ClassFactorDetail).SelectedStore != null)
                    {
                        (sender as ListView).SelectedItem = (grdFactor.SelectedItem as ClassFactorDetail).SelectedStore;
                    }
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
        /// Writes the picked destination store's ID and name into the selected row, the same way
        /// the source list does.
        /// </summary>
        private void lsvFinalStore_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (grdFactor.SelectedIndex > -1 && (sender as ListView).SelectedIndex > -1)
                {
                    for (int i = 0; i < lstFactor.Count; i++)
                    {
                        if (grdFactor.SelectedIndex == i)
                        {
                            lstFactor[i].FinalStoreID = ((sender as ListView).SelectedItem as ClassFactorDetail.StoreProduct).StoreID;
                            lstFactor[i].FinalStoreName = ((sender as ListView).SelectedItem as ClassFactorDetail.StoreProduct).StoreName;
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

        #endregion

        #region Sabet

        /// <summary>
        /// The check box makes the serial column editable while checked and read-only while
        /// unchecked.
        /// </summary>
        private void chkActive_Checked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                colSerial.IsReadOnly = false;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void chkActive_Unchecked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                colSerial.IsReadOnly = true;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region Event Buttons

        //اضافه کردن سطر به جدول فاکتور
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AddNewRow();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        //ذخیره فاکتور
        private void SaveFactor(int type, string fileName = "")
        {
            try
            {
                // Save path shared by the buttons and shortcuts; type 1 saves and opens a new
                // empty screen, 2 saves and closes, 3 saves, closes, optionally opens a new screen
                // and prints with fileName. Checks run in this order and the first failure stops
                // with a message: permission 39, date, each row's product, count and stores,
                // packing lists, then stock when option 462 or 414 is on, then the user's
                // confirmation.
                if (grdFactor.Items.Count > 0)
                {
                    int EditPermenstion = 39;
                    if (!ClassSettings.CheckAccessUser(EditPermenstion))
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }
                    if (dtpDate.SelectedDateTime == null)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.FirstSelectDate", "لطفاً ابتدا تاریخ را مشخص کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }

                    // A local list taken from ItemsSource, so validation and saving use exactly
                    // the rows the grid shows.
                    List<ClassFactorDetail> lstFactor = new List<ClassFactorDetail>();
                    lstFactor = grdFactor.ItemsSource as List<ClassFactorDetail>;

                    foreach (var item in lstFactor)
                    {
                        if (item.FactorDetail_ProductID == 0)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowSelectProduct", "در تمامی ردیفها باید محصول انتخاب شود"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        else if (item.FactorDetail_Count == 0 || item.FactorDetail_Count < 0)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowSelectProduct", "امکان جابه‌جایی کالا با مقدار صفر و یا کمتر وجود ندارد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        else if (item.FactorDetail_StoreID == null)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllMustSelectedSourceRepository", string.Format("در ردیف  کالای {0} انبار مبدا باید انتخاب شود", item.FactorDetail_ProductCode)), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        else if (item.FinalStoreID == null)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowsShouldSelectedDestinationWarehouse", string.Format("در ردیف کالای {0} انبار مقصد باید انتخاب شود", item.FactorDetail_ProductCode)), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        else if (item.FactorDetail_StoreID == item.FinalStoreID)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ThisProductNotTranslate", "انبار مبدا و مقصد نباید یکسان نباشند"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                    }
                    //baray ehtemal e vojod darad ke ijad nashode bashad
                    foreach (var item in grdFactor.ItemsSource as List<ClassFactorDetail>)
                    {
                        if ((item.FactorDetail_ProductPacking || item.FactorDetail_ProductPacking3Unit) && item.FactorDetail_PackingList.Count == 0)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show("مقدار ریز بسته بندی برای  " + item.FactorDetail_ProductName + " نمی تواند صفر باشد.", "", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                    }

                    String err = "";
                    // Options 462 and 414 lead to the same whole-list stock check; 462 is tested
                    // first, and err from the check is shown ahead of the fixed text.
                    if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(462))
                    {
                        Boolean b = LoadAttribute.GetProductFactorCountList(lstFactor, out err);
                        if (!b)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(err + "\nاجازه جابه‌جایی کالا بیش تر از موجودی به شما داده نشده است", "خطا", MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                    }
                    else if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(414))
                    {
                        Boolean b = LoadAttribute.GetProductFactorCountList(lstFactor, out err);
                        if (!b)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(err + "\nاجازه جابه‌جایی کالا بیش تر از موجودی به شما داده نشده است", "خطا", MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                    }
                    if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantRegisterThisMovement", "آیا میخواهید این جابه‌جایی ثبت شود؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        decimal fishnum;
                        // A havale ID of 0 is passed, and the number is fetched fresh inside
                        // Save_Realocation_toDB; fishnum comes back for the log entry.
                        int FactorIDInsert = Save_Realocation_toDB(lstFactor, dtpDate.SelectedDateTime.Value, txtDesc.Text, 0, out fishnum);
                        // Only a positive ID counts as saved; otherwise no attachment, log or
                        // message follows and the screen stays open with its rows.
                        if (FactorIDInsert > 0)
                        {
                            // Attachments are stored under the new document ID and the value 38,
                            // then cleared so a later save from this control does not store them
                            // again.
                            new SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.ClassAttachmentFile().SaveFileAttachment(lstFile, FactorIDInsert, 38);
                            lstFile.Clear();

                            new DataBase.ClassSettings().SaveLog(39, FactorIDInsert, fishnum);
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.RegistrationWasSuccessfulRelocation", "ثبت جابه‌جایی با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                            // Type 1 replaces this screen with a fresh one. Type 2 only closes it.
                            // Type 3 closes it, opens a fresh one unless option 1532 is on, and
                            // prints the saved document.
                            switch (type)
                            {
                                case 1:
                                    ucRelocationProduct uc = new ucRelocationProduct();
                                    Design.Classes.StaticVariable.mainWindows.closeWin(this);
                                    Design.Classes.StaticVariable.mainWindows.openWindowModel(uc);
                                    break;
                                case 2:
                                    Design.Classes.StaticVariable.mainWindows.closeWin(this);
                                    break;
                                case 3:
                                    ucRelocationProduct uc2 = new ucRelocationProduct();
                                    Design.Classes.StaticVariable.mainWindows.closeWin(this);
                                    if (!new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(1532))
                                    {
                                        Design.Classes.StaticVariable.mainWindows.openWindowModel(uc2);
                                    }
                                    PrintRelocation(fileName, FactorIDInsert);
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, Lang.ChangLanguage("Message.ErrorsRecordingMovementGoods", "خطا در ثبت جابه‌جایی کالا"));
            }
        }


        /// <summary>
        /// Builds the document header and saves it with the rows in one SaveRelocation call,
        /// returning the new ID, which SaveFactor treats as success only when it is positive. The
        /// number comes from GetFishNum at this moment and is returned through FishID; if
        /// GetFishNum failed it is 0. Creation time is DateTime.Now, while the document date is the
        /// one passed in.
        /// </summary>
        public int Save_Realocation_toDB(List<ClassFactorDetail> lstDetail, DateTime ActionDate, string description, int _havaleid, out decimal FishID)
        {
            FishID = GetFishNum();

            AccountingDataContext.Factor fa = new AccountingDataContext.Factor();
            // 38 is the refer ID this screen also uses for attachments, print details and serials,
            // so the saved document is found again by that value.
            fa.Factor_ReferID = 38;
            fa.Factor_USID = DataBase.ClassDataBaseAsan7.USID;
            fa.Factor_FactorDate = ActionDate;
            fa.Factor_Description = description;
            fa.Factor_DateSet = DateTime.Now;
            fa.Factor_FactorNum = FishID;
            fa.Factor_HavaleID = _havaleid;
            fa.Factor_Recycle = false;
            fa.Factor_RecycleUSID = null;
            fa.Factor_EditID = null;
            fa.Factor_CompanyID = DataBase.ClassDataBaseAsan7.CompanyID;

            int FactorIDInsert = LoadOperation.SaveRelocation(fa, lstDetail);
            return FactorIDInsert;
        }

        //ذخیره فاکتور و جددی
        private void btnSaveNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveFactor(1, "");

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        //ذخیره فاکتور و بستن 
        private void btnSaveClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveFactor(2, "");
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        //بستن فاکتور و بستن 

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                {
                    // The control removes itself from the DockPanel given to the constructor.
                    // The parameterless constructor leaves dkp as an empty panel of its own, so
                    // the screen is then closed through the main window.
                    if (dkp.Children.Contains(this)) dkp.Children.Remove(this);
                    else Design.Classes.StaticVariable.mainWindows.closeWin(this);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Commits, then cancels, any open edit and unbinds the grid. Every caller must assign
        /// ItemsSource again afterwards or the grid stays empty; AddNewRow,
        /// grdFactor_CellEditEnding_1, unit_Closing and Product_Closing each do.
        /// </summary>
        private void UpdateLayoutDataGrid()
        {
            try
            {
                grdFactor.CommitEdit();
                grdFactor.CancelEdit();
                grdFactor.ItemsSource = null;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Rebuilds the print menu each time the button loads: clearing first avoids duplicate
        /// buttons when Loaded fires again, and each layout button gets SavePrint_Click, whose Tag
        /// carries the layout file path.
        /// </summary>
        private void splbtnPrint_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<csReportFilePrint> friend = new csReportFilePrint().GetPrintFile(atf);
                foreach (var item in friend)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(SavePrint_Click);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Saving from a layout button uses that button's Tag as the print file.
        /// </summary>
        private void SavePrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveFactor(3, (sender as Button).Tag.ToString());
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The main print button saves and prints with the first listed layout; with no layouts it
        /// does nothing, not even save.
        /// </summary>
        private void splbtnPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    string printFilePath = ((splbtnPrint.DropDownContent as StackPanel).Children[0] as Button).Tag.ToString();
                    SaveFactor(3, printFilePath);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        //گزارش جابه جایی
        private void PrintRelocation(string fileName, int idRelocation)
        {
            try
            {
                AccountingDataContext.Factor fa = LoadOperation.Relocation_PrintFactor(idRelocation);
                if (fa != null)
                {

                    List<csFactorDeatailPrint> ls = new csFactorDeatailPrint().FactorDeatailPrint(idRelocation, 38, 0).ToList();
                    List<Report.fld_Report.csProductSerialDocument> friend = new csProductSerialReport().GetProductSerialList(idRelocation, 38);
                    new csPrintPrepare().PrintStorageRelocation(fileName, "جابه‌جایی کالا", fa, ls, friend);
                    new ClassSettings().SaveLog(809, fa.Factor_ID, fa.Factor_FactorNum);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region Every thing about in the combo

        private void cmbUnitProduct_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ComboBox).IsDropDownOpen = true;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Records the chosen index on the selected unit item, then recomputes the selected row
        /// through CalcForFactor with option 401 and the AvarezPer value; a closed drop-down with
        /// nothing selected still triggers the recompute.
        /// </summary>
        private void cmbUnitProduct_DropDownClosed_1(object sender, EventArgs e)
        {
            try
            {
                if (!((sender as ComboBox).SelectedIndex == -1))
                {
                    ((sender as ComboBox).SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit).Selectedindex = (sender as ComboBox).SelectedIndex;
                }
                if (grdFactor.SelectedIndex > -1)
                {
                    int Index = grdFactor.SelectedIndex;
                    fdClass.CalcForFactor(lstFactor[Index], new ClassUserOptions().CheckOption_BooleanValue(401), Percent_Amount_Factor.AvarezPer);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Numbering starts at 1, so the members run 1 to 8 in order; AvarezPer, the only one used
        /// here, is 5.
        /// </summary>
        private enum Percent_Amount_Factor
        {
            DisPer1 = 1,
            DisAmount1,
            DisPer2,
            DisAmount2,
            AvarezPer,
            AvarezAmount,
            TaxPer,
            TaxAmount
        }

        #endregion

        #region Combo

        /// <summary>
        /// Up and Down step the combo's selection one item at a time and stop at the first and last
        /// items instead of wrapping.
        /// </summary>
        private void cmbVisitorDetail_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Up && (sender as ComboBox).SelectedIndex > 0)
                {
                    (sender as ComboBox).SelectedIndex = (sender as ComboBox).SelectedIndex - 1;
                }
                else if (e.Key == Key.Down && (sender as ComboBox).SelectedIndex < (sender as ComboBox).Items.Count - 1)
                {
                    (sender as ComboBox).SelectedIndex = (sender as ComboBox).SelectedIndex + 1;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region Top

        /// <summary>
        /// Shows the current shortcut keys for save-and-print and close next to their buttons.
        /// </summary>
        private void shortcutKey()
        {
            try
            {
                txbSavePrint.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSavePrint;
                txbCancel.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKClose;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// One-time setup: restores grid column settings under key 105, which Expander_Collapsed_1
        /// saves back, seeds a single empty row, sets the date and shows the next number.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!flagLoad)
                {
                    new ClassSettings().LoadSettingsDataGrid(grdFactor.Columns.ToList(), 105);

                    lstFactor = new List<ClassFactorDetail>();

                    ClassFactorDetail model = new ClassFactorDetail();

                    lstFactor.Add(model);

                    UpdateLayoutDataGrid();


                    grdFactor.ItemsSource = lstFactor;
                    // A shared operation date set elsewhere in the program takes priority;
                    // otherwise the current time is used.
                    if (SharedDLL.SharedClassStatic.OperationDatetime != null) dtpDate.SelectedDateTime = SharedDLL.SharedClassStatic.OperationDatetime;
                    else dtpDate.SelectedDateTime = DateTime.Now;
                    // The "#.##" format prints 125 as "125" and 12.5 as "12.5", and prints 0,
                    // which GetFishNum returns on error, as an empty string.
                    txtNunber.Text = GetFishNum().ToString("#.##");
                    grdFactor.Focus();
                    grdFactor.SelectedIndex = 0;
                    flagLoad = true;
                    // The grid gets focus and row 0 is selected first, but focus ends on the date
                    // picker.
                    dtpDate.Focus();


                    shortcutKey();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// getKey sets the static KeyboardShortcut.KeyOperation from the pressed key, and the
        /// switch acts on it. The save shortcuts first move focus so a pending cell edit is
        /// finished before SaveFactor reads the rows. Save-and-print goes through splbtnPrint_Click
        /// and so uses the first layout.
        /// </summary>
        private void UserControl_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);
                switch (SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation)
                {
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.SavePrint:
                        //تغییر فوکوس برای ایجاد انقضا در جدول اصلی
                        changeFocuse();
                        splbtnPrint_Click(sender, null);
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.NewOne:
                        changeFocuse();
                        SaveFactor(1);
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.SaveAndClose:
                        changeFocuse();
                        SaveFactor(2);
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.CancelAndClose:
                        if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                        {
                            Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            //ذخیره سازی تنظیمات ستون های دیتا گرید
            try
            {
                new ClassSettings().SaveSettingsDataGrid(grdFactor.Columns.ToList(), 105);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region Top2

        /// <summary>
        /// Up in the date picker jumps to display index 1 of the first row and starts editing.
        /// </summary>
        private void dtpDate_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Up)
                {
                    grdFactor.SelectedIndex = 0;

                    grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.Items[0], grdFactor.Columns.Where(s => s.DisplayIndex == 1).FirstOrDefault());
                    grdFactor.Focus();
                    grdFactor.BeginEdit();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Enter in the number box jumps to display index 2 of the first row and starts editing.
        /// </summary>
        private void txtNunber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    grdFactor.SelectedIndex = 0;

                    grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.Items[0], grdFactor.Columns.Where(s => s.DisplayIndex == 2).FirstOrDefault());
                    grdFactor.Focus();
                    grdFactor.BeginEdit();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region TextBox
        /// <summary>
        /// Enter stores the trimmed description in the temp dictionary; PageDown opens the
        /// dictionary for this text box and stops further handling of the key.
        /// </summary>
        private void txtDesc_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    if (txtDesc.Text != "")
                    {
                        csTempDictionary td = new csTempDictionary();
                        td.InsertTempDictionary(txtDesc.Text.Trim());
                    }
                }
                else if (e.Key == Key.Next)
                {
                    csShowDictionary showdic = new csShowDictionary();
                    showdic.dictionary(sender as TextBox);
                    e.Handled = true;
                    return;
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region Access
        /// <summary>
        /// Per-row stock check used when a row edit ends, applied only when the last picked product
        /// has type 41, option 462 is on and the row's source store ID is above 0. If the stock
        /// query fails or the value it returns is negative, it shows an error, puts that value into
        /// DisplayCount converted into the selected unit, and returns false; in every other case it
        /// returns true.
        /// </summary>
        private bool ControlOption_Can_Sale_more_than_Stock()
        {
            bool b = true;
            if (ProductSearch != null && ProductSearch.Product_Type == 41)
            {
                int index = grdFactor.SelectedIndex;
                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(462) && lstFactor[index].FactorDetail_StoreID > 0)
                {
                    decimal DecimalValue = 0;
                    if ((!LoadAttribute.GetProductFactorCountStore((grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_ProductID, (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_StoreID ?? 0, out DecimalValue, grdFactor.SelectedItem as ClassFactorDetail, null)) || DecimalValue < 0)
                    {
                        
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show("اجازه جابه‌جایی کالا بیش تر از موجودی به شما داده نشده است", "خطا", MessageBoxButton.OK, MessageBoxImage.Error);
                        // The stock value is divided by the unit ratios that match the selected
                        // unit. For example, with RatioThirdToSecond 0, RatioSecondTofirst 12, the
                        // first unit selected and a value of -24, the first two branches fail and
                        // the third sets DisplayCount to -24 / 12 = -2.
                        if (lstFactor[index].RatioThirdToSecond > 0 && lstFactor[index].DisplayCount != lstFactor[index].FactorDetail_Count && lstFactor[index].selectUnit.idUnit == lstFactor[index].lstUnit[0].idUnit)
                        {
                            lstFactor[index].DisplayCount = DecimalValue / (Convert.ToDecimal(lstFactor[index].RatioThirdToSecond) * Convert.ToDecimal(lstFactor[index].RatioSecondTofirst));
                        }
                        else if (lstFactor[index].RatioSecondTofirst > 0 && lstFactor[index].RatioThirdToSecond > 0 && lstFactor[index].selectUnit.idUnit == lstFactor[index].lstUnit[1].idUnit)
                        {
                            lstFactor[index].DisplayCount = DecimalValue / (Convert.ToDecimal(lstFactor[index].RatioSecondTofirst));
                        }
                        else if (lstFactor[index].RatioSecondTofirst > 0 && lstFactor[index].selectUnit.idUnit == lstFactor[index].lstUnit[0].idUnit)
                        {
                            lstFactor[index].DisplayCount = DecimalValue / (Convert.ToDecimal(lstFactor[index].RatioSecondTofirst));
                        }
                        else
                        {
                            lstFactor[index].DisplayCount = DecimalValue;
                        }
                        return false;
                    }
                }
            }
            else if (ProductSearch != null && ProductSearch.Product_Type == 41)
            {
                int index = grdFactor.SelectedIndex;
                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(414) && lstFactor[index].FactorDetail_StoreID > 0)
                {
                    decimal DecimalValue = 0;
                    if (!LoadAttribute.GetProductFactorCountStore((grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_ProductID, (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_StoreID ?? 0, out DecimalValue, grdFactor.SelectedItem as ClassFactorDetail, null) || DecimalValue <= 0)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show("اجازه فروش کالا بیش تر از موجودی به شما داده نشده است", "خطا", MessageBoxButton.OK, MessageBoxImage.Error);
                        if (lstFactor[index].RatioThirdToSecond > 0 && lstFactor[index].DisplayCount != lstFactor[index].FactorDetail_Count && lstFactor[index].selectUnit.idUnit == lstFactor[index].lstUnit[0].idUnit)
                        {
                            lstFactor[index].DisplayCount = (lstFactor[index].FactorDetail_Count + DecimalValue) / (Convert.ToDecimal(lstFactor[index].RatioThirdToSecond) * Convert.ToDecimal(lstFactor[index].RatioSecondTofirst));
                        }
                        else if (lstFactor[index].RatioSecondTofirst > 0 && lstFactor[index].RatioThirdToSecond > 0 && lstFactor[index].selectUnit.idUnit == lstFactor[index].lstUnit[1].idUnit)
                        {
                            lstFactor[index].DisplayCount = (lstFactor[index].FactorDetail_Count + DecimalValue) / (Convert.ToDecimal(lstFactor[index].RatioSecondTofirst));
                        }
                        else if (lstFactor[index].RatioSecondTofirst > 0 && lstFactor[index].selectUnit.idUnit == lstFactor[index].lstUnit[0].idUnit)
                        {
                            lstFactor[index].DisplayCount = (lstFactor[index].FactorDetail_Count + DecimalValue) / (Convert.ToDecimal(lstFactor[index].RatioSecondTofirst));
                        }
                        else
                        {
                            lstFactor[index].DisplayCount = lstFactor[index].FactorDetail_Count + DecimalValue;
                        }
                        return false;
                    }
                }
            }
            return b;
        }
        #endregion

        #region Menu
        /// <summary>
        /// Opens product monitoring for the selected row in a fixed 920 by 670 modal window; rows
        /// without a product do nothing.
        /// </summary>
        private void MenuMonitorProduct_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdFactor.SelectedItem != null && (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_ProductID != 0)
                {
                    UcMonitoringProduct uc = new UcMonitoringProduct((int)(grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_ProductID, null);
                    Window frm = new Window();
                    frm.Content = uc;
                    frm.FontFamily = this.FontFamily;
                    frm.FontSize = this.FontSize;
                    frm.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    frm.Height = 670;
                    frm.Width = 920;
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #endregion 

        #region lstFIleAttach
        /// <summary>
        /// The dialog edits the current attachment list, and its result replaces lstFile; the
        /// tooltip then shows how many files are attached.
        /// </summary>
        private void btnAttachFile_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                winFileAttachment aa = new winFileAttachment(lstFile);
                aa.txbTitle.Focus();
                aa.ShowDialog();
                lstFile = aa.lstFileAttach;
                btnAttachFile.ToolTip = Lang.ChangLanguage("Message.With", "دارای") + " " + lstFile.Count + " " + Lang.ChangLanguage("General.ZamaFile", "فایل ضمیمه") + " ";
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion 

        #region Havale
        /// <summary>
        /// Loads rows from a document picked in the report window opened with (1, 35). Both
        /// HavaleFactor and lstFactor are replaced through out parameters, and rows with
        /// RemainCount of 0 or less are dropped. Each remaining row gets its store item, its count
        /// from DisplayCount and a unit list. The add column is then hidden and the product columns
        /// locked, so rows stay tied to the loaded document.
        /// </summary>
        private void mnuHavale_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RepositoryService rs = new RepositoryService();
                List<Unit> lsUnit = rs.GetUnit();

                ucReportEnterExitProduct uc = new ucReportEnterExitProduct(1, 35);
                Window frmRy = new System.Windows.Window { FontSize = Design.Classes.StaticVariable.mainWindows.FontSize, FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily, Content = uc, WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen };
                frmRy.ShowDialog();
                if (uc.idHavaleSelect > 0)
                {
                    bool r = LoadFactorItem.GetHavaleFactor(uc.idHavaleSelect, out HavaleFactor, out lstFactor);
                    if (HavaleFactor.Havale_ID > 0 & r)
                    {
                        lstFactor.RemoveAll(row => row.RemainCount <= 0);
                        foreach (var item in lstFactor)
                        {
                            item.SelectedStore = item.StroePr.Where(w => w.StoreID == item.FactorDetail_StoreID).FirstOrDefault();

                            item.FactorDetail_Count = item.DisplayCount;
                            item.lstUnit = new System.Collections.Generic.List<ClassFactorDetail.csSelectUnit>();
                            if (item.unit1 > 0)
                            {
                                // The unit list follows unit1, unit2, unit3, skipping zeros, with
                                // titles from GetUnit. unit1 3, unit2 0 and unit3 7 give [3, 7],
                                // and the last entry (7) becomes the selected unit.
                                item.lstUnit.Add(new ClassFactorDetail.csSelectUnit() { idUnit = item.unit1, unitTitle = lsUnit.Where(w => w.Unit_ID == item.unit1).Select(s => s.Unit_Unit).FirstOrDefault() });
                            }
                            if (item.unit2 > 0)
                            {
                                item.lstUnit.Add(new ClassFactorDetail.csSelectUnit() { idUnit = item.unit2, unitTitle = lsUnit.Where(w => w.Unit_ID == item.unit2).Select(s => s.Unit_Unit).FirstOrDefault() });
                            }
                            if (item.unit3 > 0)
                            {
                                item.lstUnit.Add(new ClassFactorDetail.csSelectUnit() { idUnit = item.unit3, unitTitle = lsUnit.Where(w => w.Unit_ID == item.unit3).Select(s => s.Unit_Unit).FirstOrDefault() });
                            }
                            if (item.lstUnit.Count > 0) item.selectUnit = item.lstUnit[item.lstUnit.Count - 1];
                        }

                        // The document's date is combined with the current time of day.
                        dtpDate.SelectedDateTime = new DateTime(HavaleFactor.Havale_Date.HasValue ? HavaleFactor.Havale_Date.Value.Year : 0, HavaleFactor.Havale_Date.HasValue ? HavaleFactor.Havale_Date.Value.Month : 0, HavaleFactor.Havale_Date.HasValue ? HavaleFactor.Havale_Date.Value.Day : 0, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                        grdFactor.ItemsSource = null;
                        grdFactor.ItemsSource = lstFactor;
                        colAdd.Visibility = Visibility.Collapsed;
                        colPrCode.IsReadOnly = true;
                        colPrName.IsReadOnly = true;
                        txtDesc.Text = "بابت حواله به شماره " + HavaleFactor.Havale_FishID.Value.ToString("#.##") + " ";
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Sets the source store of every row to the store picked in the dialog. Each row gets a
        /// new store item whose name is looked up in that row's own StroePr list, and the grid is
        /// rebound and refreshed. A dialog result of 0 or less changes nothing.
        /// </summary>
        private void menuSetAllStorageForAnbar1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdFactor.SelectedItem != null)
                {
                    winShowStorage Storage = new winShowStorage();
                    Storage.ShowDialog();
                    int storageID = Storage.storeID;
                    if (storageID > 0)
                    {
                        for (int i = 0; i < lstFactor.Count; i++)
                        {
                            lstFactor[i].FactorDetail_StoreID = storageID;
                            lstFactor[i].SelectedStore = new ClassFactorDetail.StoreProduct();
                            lstFactor[i].SelectedStore.StoreName = lstFactor[i].StroePr.Where(w => w.StoreID == storageID).FirstOrDefault().StoreName;
                            lstFactor[i].SelectedStore.StoreID = storageID;
                        }
                        grdFactor.ItemsSource = null;
                        grdFactor.ItemsSource = lstFactor;
                        grdFactor.Items.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same as the source-store menu, but fills the destination store of every row; the name is
        /// also taken from each row's StroePr list.
        /// </summary>
        private void menuSetAllStorageForAnbar2_Click(object sender, RoutedEventArgs e)
        {
            try {
                if (grdFactor.SelectedItem != null)
                {
                    winShowStorage Storage = new winShowStorage();
                    Storage.ShowDialog();
                    int storageID = Storage.storeID;
                    if (storageID > 0)
                    {
                        for (int i = 0; i < lstFactor.Count; i++)
                        {
                            lstFactor[i].FinalStoreID = storageID;
                            lstFactor[i].SelectedFinalStore = new ClassFactorDetail.StoreProduct();
                            lstFactor[i].SelectedFinalStore.StoreName = lstFactor[i].StroePr.Where(w => w.StoreID == storageID).FirstOrDefault().StoreName;
                            lstFactor[i].SelectedFinalStore.StoreID = storageID;
                        }
                        grdFactor.ItemsSource = null;
                        grdFactor.ItemsSource = lstFactor;
                        grdFactor.Items.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Loads rows from a document picked in the report window opened with (1, 38). It follows
        /// mnuHavale_Click step for step, except that it does not set each row's SelectedStore and
        /// it writes a different description prefix.
        /// </summary>
        private void mnuHavale_Relocation_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RepositoryService rs = new RepositoryService();
                List<Unit> lsUnit = rs.GetUnit();

                ucReportEnterExitProduct uc = new ucReportEnterExitProduct(1, 38);
                Window frmRy = new System.Windows.Window { FontSize = Design.Classes.StaticVariable.mainWindows.FontSize, FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily, Content = uc, WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen };
                frmRy.ShowDialog();
                if (uc.idHavaleSelect > 0)
                {
                    bool r = LoadFactorItem.GetHavaleFactor(uc.idHavaleSelect, out HavaleFactor, out lstFactor);
                    if (HavaleFactor.Havale_ID > 0 & r)
                    {
                        lstFactor.RemoveAll(row => row.RemainCount <= 0);
                        foreach (var item in lstFactor)
                        {
                            item.FactorDetail_Count = item.DisplayCount;
                            item.lstUnit = new System.Collections.Generic.List<ClassFactorDetail.csSelectUnit>();
                            if (item.unit1 > 0)
                            {
                                item.lstUnit.Add(new ClassFactorDetail.csSelectUnit() { idUnit = item.unit1, unitTitle = lsUnit.Where(w => w.Unit_ID == item.unit1).Select(s => s.Unit_Unit).FirstOrDefault() });
                            }
                            if (item.unit2 > 0)
                            {
                                item.lstUnit.Add(new ClassFactorDetail.csSelectUnit() { idUnit = item.unit2, unitTitle = lsUnit.Where(w => w.Unit_ID == item.unit2).Select(s => s.Unit_Unit).FirstOrDefault() });
                            }
                            if (item.unit3 > 0)
                            {
                                item.lstUnit.Add(new ClassFactorDetail.csSelectUnit() { idUnit = item.unit3, unitTitle = lsUnit.Where(w => w.Unit_ID == item.unit3).Select(s => s.Unit_Unit).FirstOrDefault() });
                            }
                            if (item.lstUnit.Count > 0) item.selectUnit = item.lstUnit[item.lstUnit.Count - 1];
                        }

                        dtpDate.SelectedDateTime = new DateTime(HavaleFactor.Havale_Date.HasValue ? HavaleFactor.Havale_Date.Value.Year : 0, HavaleFactor.Havale_Date.HasValue ? HavaleFactor.Havale_Date.Value.Month : 0, HavaleFactor.Havale_Date.HasValue ? HavaleFactor.Havale_Date.Value.Day : 0, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

                        grdFactor.ItemsSource = null;
                        grdFactor.ItemsSource = lstFactor;
                        colAdd.Visibility = Visibility.Collapsed;
                        colPrCode.IsReadOnly = true;
                        colPrName.IsReadOnly = true;
                        txtDesc.Text = "بابت برگه جابجایی به شماره " + HavaleFactor.Havale_FishID.Value.ToString("#.##") + " ";
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Print
        /// <summary>
        /// The main label button prints with the first listed label layout by passing that button
        /// as the sender.
        /// </summary>
        private void splbtnlableprint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                PrintLable(stpPrintlable.Children[0], e);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Rebuilds the label layout buttons on each load, for layout group 66, and wires each one
        /// to PrintLable.
        /// </summary>
        private void splbtnlableprint_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrintlable.Children.Clear();
                List<csReportFilePrint> friend = new csReportFilePrint().GetPrintFile(66);
                foreach (var item in friend)
                {
                    stpPrintlable.Children.Add(item.pButton);
                }
                foreach (var item in stpPrintlable.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(PrintLable);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints labels from the button's layout file only when the first row has a product. The
        /// user picks a label mode, csLablePrint turns the rows into label counts for that mode,
        /// and those counts are printed for the current user.
        /// </summary>
        private void PrintLable(object sender, RoutedEventArgs e)
        {
            try
            {
                string printFilePath = (sender as Button).Tag.ToString();
                if ((grdFactor.ItemsSource as List<ClassFactorDetail>).FirstOrDefault().FactorDetail_ProductID > 0)
                {
                    winSelectProductLablePrint winSelectPrint = new winSelectProductLablePrint();
                    winSelectPrint.FontFamily = this.FontFamily;
                    winSelectPrint.FontSize = this.FontSize;
                    winSelectPrint.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    winSelectPrint.ShowDialog();
                    int printlabstate = winSelectPrint.PrintLabelStatus;

                    var storlist = new csLablePrint().GetlabalePrintCount(grdFactor.ItemsSource as List<ClassFactorDetail>, printlabstate);
                    new csPrintPrepare().PrintLabel(printFilePath, SharedDLL.SharedClassStatic.USID, storlist);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #endregion 

        #endregion
    }
}
