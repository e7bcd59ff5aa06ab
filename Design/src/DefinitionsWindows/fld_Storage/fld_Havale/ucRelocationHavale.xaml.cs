/*
 * Lets the user enter a stock relocation voucher: a grid in which each row moves a product count
 * from a source store to a destination store. The rows live in lstHavale, which is the ItemsSource
 * of grdFactor. Edit, key and popup handlers (product search, unit, serial and store lists) change
 * that list, clear ItemsSource through UpdateLayoutDataGrid and bind it again. Other actions fill
 * the grid in bulk from a production formula, a sale window, a raw data file or an existing exit
 * voucher. SaveHavaleRelocation checks every row, builds a Havale header with a voucher number
 * looked up at save time and hands both to SaveRelocation, then saves attachments, writes a log
 * and closes, reopens or prints. UserControl_Loaded_1 must run first, because it creates the list
 * that most handlers index.
 */
using Design.Classes;

using Report.fld_Report;
using Report.SQLReport.Controls.ShowOperation;

using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Design.DefinitionsWindows.fld_Common;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using Design.DefinitionsWindows.fld_Produce.fld_registernew;
using AccountingDataContext;
using Factor = Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor;

namespace Design.DefinitionsWindows.fld_Storage.fld_Havale
{
    /// <summary>
    /// Interaction logic for ucRelocationHavale.xaml
    /// </summary>
    public partial class ucRelocationHavale : UserControl
    {
        /// <summary>
        /// lstHavale is the list the grid shows. Several handlers replace it or rebind ItemsSource,
        /// so the grid and this field are kept pointing at the same list after each change.
        /// </summary>
        DataBase.GetFromDatabase.HavaleAndStoreLoad LoadOperationHavale = new DataBase.GetFromDatabase.HavaleAndStoreLoad();
        /// <summary>
        /// Created by UserControl_Loaded_1 with one empty row. btnProduceList_Click,
        /// miSaleFactor_Click and mnuHavaleOut_Click replace it with a new list. Handlers that read
        /// the last element go through their catch blocks when the list is null or empty.
        /// </summary>
        List<ClassFactorDetail> lstHavale;
        csAttributeProduct LoadAttribute = new csAttributeProduct();
        bool IsOpenAttribute = true;
        /// <summary>
        /// Starts true and is overwritten by the out argument each time winInsertSerials is
        /// constructed in grdFactor_BeginningEdit.
        /// </summary>
        bool IsSerialSuccssed = true;
        string unit = "";
        int select = 0;
        /// <summary>
        /// Stays 0 unless the production constructor supplies a detail ID. The value is passed to
        /// SaveRelocation on every save.
        /// </summary>
        int PishProduceID = 0;
        /// <summary>
        /// Set by Page Down on an empty description cell and cleared by the next description edit
        /// that ends with text.
        /// </summary>
        bool IsPageUpOrDown = false;
        /// <summary>
        /// Holds the last product accepted in Product_Closing.
        /// </summary>
        csProduct ProductSearch = new csProduct();
        /// <summary>
        /// Every message on this screen goes through ChangLanguage with a key and a Persian default
        /// text.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// btnClose_Click removes this control from this panel.
        /// </summary>
        DockPanel dkp = new DockPanel();
        /// <summary>
        /// Null unless the production constructor supplied it. When set, its SearchPishFactor runs
        /// after each successful save.
        /// </summary>
        UcReportSearchPishProduceDetail ucSearchPishProduceDetails;
        /// <summary>
        /// Header IDs found by the production constructor and passed to the production window in
        /// btnProduceList_Click. The list stays empty when no header matched or another constructor
        /// was used.
        /// </summary>
        List<int> FormulasID = new List<int>();
        /// <summary>
        /// Count from the production constructor, passed unchanged to the production window in
        /// btnProduceList_Click.
        /// </summary>
        decimal PishProduce_count = 0;
        /// <summary>
        /// Passed to GetPrintFile in splbtnPrint_Loaded to choose which print files fill the print
        /// drop-down.
        /// </summary>
        int atf = 69;
        /// <summary>
        /// Used only for its CalcForFactor method when the unit combo closes. The locals named
        /// fdClass in AddNewRow and UserControl_Loaded_1 are separate objects.
        /// </summary>
        ClassFactorDetail fdClass = new ClassFactorDetail();
        bool flagLoad = false;
        /// <summary>
        /// Attachments chosen in winFileAttachment. They are saved against the new voucher ID only
        /// after SaveRelocation returns a positive ID.
        /// </summary>
        List<csFileAttach> lstFile = new List<csFileAttach>();
        /// <summary>
        /// Reads an existing voucher and its rows for mnuHavaleOut_Click.
        /// </summary>
        DataBase.GetFromDatabase.GetFactorForLoad LoadFactorItem = new DataBase.GetFromDatabase.GetFactorForLoad();

        /// <summary>
        /// Used for save and new and for save and print, which open a fresh screen. In that case
        /// dkp is a new empty panel and PishProduceID stays 0.
        /// </summary>
        public ucRelocationHavale()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lets btnClose_Click remove this control from the given host panel.
        /// </summary>
        public ucRelocationHavale(DockPanel _dkp)
        {
            dkp = _dkp;
            InitializeComponent();
        }

        /// <summary>
        /// Opens the screen for one production detail. A detail with this ID must exist, because
        /// its product ID is read while the formula query is built.
        /// </summary>
        public ucRelocationHavale(int _PishProduceID, decimal ProductCount, UcReportSearchPishProduceDetail _ucpishproduceDetails)
        {
            InitializeComponent();
            PishProduceID = _PishProduceID;
            PishProduce_count = ProductCount;
            ucSearchPishProduceDetails = _ucpishproduceDetails;

            // When opened from a production list, save and new is hidden, and that list is
            // refreshed after a successful save.
            if (_ucpishproduceDetails != null){
                btnSaveNext.Visibility = System.Windows.Visibility.Collapsed;
            }
            // The data context from GetContaxta is disposed at the end of the using block, once
            // the header IDs have been copied out.
            using (AccountingDataContextDataContext Context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                // FirstOrDefault returns null when no detail has this ID.
                var Product = Context.PishProduceDetails.Where(p => p.PishProduceDetail_ID == PishProduceID).FirstOrDefault();
                // Collects active production headers that have a type 3 detail line for this
                // product. Their IDs are passed to the production window.
                var FormulasID = Context.ProduceHeaders.Join(Context.ProduceDetails,
                     p => p.ID,
                     pd => pd.ProduceDetail_HeaderID,
                     (p, pd) => new { p, pd })
                     .Where(h => (h.p.ProduceHeader_Recycle == null || h.p.ProduceHeader_Recycle == false) &&
                     h.pd.ProduceDetail_ProductOrCustomerID == Product.PishProduceDetail_ProductID &&
                     h.pd.ProduceDetail_Type == 3)
                    .Select(h => h.p).ToList();
                // The local list hides the field of the same name. The field is replaced only when
                // at least one header matched, otherwise it keeps its empty initial list.
                if (FormulasID.Any())
                {
                    this.FormulasID = FormulasID.Select(p => p.ID).ToList();
                }
            }
        }

        /// <summary>
        /// دکمه اضافه کردن کالا برای سرعت عمل شرط
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // AddNewRow has its own catch, so this outer catch only guards the call itself.
                AddNewRow();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// گرفتن شماره فاکتور برای هاوله
        /// </summary>
        /// <returns></returns>
        private decimal GetFishNum()
        {
            // If the lookup throws, the exception is handled here and 0 is returned.
            decimal fishnumber = 0;
            try
            {
                // A null or non-positive maximum means no earlier voucher, so numbering starts at
                // 1. Otherwise the number is the maximum plus 1.
                decimal? a = LoadOperationHavale.Havale_MaxNum(38);               
                // The comparison is lifted over decimal?, so null > 0 is false and a missing
                // maximum also takes the else branch.
                if (a > 0)
                    fishnumber = a.Value + 1;
                else
                    fishnumber = 1;               
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            // Returns 0 only when the lookup threw.
            return fishnumber;
        }


        /// <summary>
        /// ایجاد سطر جدید
        /// </summary>
        private void AddNewRow()
        {          
            try
            {
                // A row is added only when the last row has both stores set and they differ. If
                // either store is still null, nothing happens and no message is shown.
                if (lstHavale[lstHavale.Count - 1].FactorDetail_StoreID != null && lstHavale[lstHavale.Count - 1].FinalStoreID != null)
                {
                    if (lstHavale[lstHavale.Count - 1].FactorDetail_StoreID != lstHavale[lstHavale.Count - 1].FinalStoreID)
                    {

                        // The new row has no product. The checks in SaveHavaleRelocation refuse it
                        // until a product is chosen.
                        ClassFactorDetail fdClass = new ClassFactorDetail();
                        lstHavale.Add(fdClass);
                        // Ends any open edit and clears ItemsSource, so rebinding the same list
                        // makes the grid show the added item.
                        UpdateLayoutDataGrid();
                        grdFactor.ItemsSource = lstHavale;
                        // Factor.MegdarKala is the static value that unit_Closing reads. A value
                        // of 1 is not above 1, so if it were read unchanged the row's count would
                        // be kept.
                        Factor.MegdarKala = 1;
                        // Only the last row shows the "+" button, so the row that was last until
                        // now hides it.
                        lstHavale[lstHavale.Count - 2].visible = System.Windows.Visibility.Collapsed;
                        //نمایش باکس جستجو کالا با دکمه های بالا و پایین صفحه کلید
                        grdFactor.Focus();
                        // Selecting the last item makes the new row the one the deferred action
                        // below puts into edit mode.
                        grdFactor.SelectedIndex = grdFactor.Items.Count - 1;
                        // This is deferred so the new row's container exists before the current
                        // cell moves to display index 2 and editing starts.
                        grdFactor.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns.Where(w => w.DisplayIndex == 2).FirstOrDefault());
                            grdFactor.Focus();
                            grdFactor.BeginEdit();
                        }));
                    }
                    else
                    {
                        //نمایش پیام در صورت یکسان بودن انبار مبدا و مقصد 
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.ThisProductNotTranslate", "انبار مبدا و مقصد نباید یکسان نباشند"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// نمایش باکس جستجو مشخصات کالا در ستونهای مختلف
        /// </summary>
        private void grdFactor_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {

                // Editing a code or name cell opens the product search window instead of an
                // in-cell editor. The chosen product is applied in Product_Closing.
                if (e.Column == colPrCode || e.Column == colPrName)
                {
                    // The window is modal. Product_Closing has already filled the row by the time
                    // ShowDialog returns and the total is recalculated.
                    winSearchProduct win = new winSearchProduct(41, false, 0, true, true, false, false);
                    win.Closing += new System.ComponentModel.CancelEventHandler(Product_Closing);
                    win.FontFamily = FontFamily;
                    win.FontSize = FontSize;
                    win.ShowDialog();
                    CalculateTotalCount();
                    // The search window's final size is stored under setting 89 after it has
                    // closed.
                    new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(win.Width), Convert.ToInt32(win.Height), 89);
                }
                else if (e.Column == colPrCount)
                {
                    if (grdFactor.SelectedItem != null)
                    {
                        // The unit window opens only when at least two of the three unit IDs are
                        // nonzero. A product with a single unit skips it.
                        if (((e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit2 != 0) ||
                            ((e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0) ||
                            ((e.Row.Item as ClassFactorDetail).unit2 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0) ||
                            ((e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit2 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0))
                        {
                            // The window receives the row object itself. unit_Closing then copies
                            // the chosen unit and count into lstHavale at the selected index.
                            WinUnitProductxaml win = new WinUnitProductxaml(e.Row.Item as ClassFactorDetail);
                            win.Closing += new System.ComponentModel.CancelEventHandler(unit_Closing);
                            win.ShowDialog();
                            CalculateTotalCount();
                        }

                    }
                }
                else if (e.Column == colSerial)
                {
                    // IsSerialSuccssed is set through the out parameter while the window is
                    // constructed, before it is shown. The warning below reflects that result.
                    winInsertSerials win = new winInsertSerials(grdFactor.SelectedItem as ClassFactorDetail, 38, out IsSerialSuccssed, 1);
                    // serial_Closing moves the current cell forward once the serial window closes.
                    win.Closing += new System.ComponentModel.CancelEventHandler(serial_Closing);
                    win.ShowDialog();
                    if (IsSerialSuccssed == false)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "سریال کالا موجود نمی باشد"), Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// محاسبه جمع مقدار ثبت شده در لیست تعدادها-مقدار-تعداد
        /// </summary>
        private void CalculateTotalCount()
        {
            try
            {
                // The total adds up DisplayCount, the value shown in the grid, not
                // FactorDetail_Count. Rows showing 2 and 3.5 give a total of 5.5.
                txtTotalCount.Text = lstHavale.Sum(a => a.DisplayCount).ToString();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// زمان اتمام ادیت سلول
        /// </summary>
        private void grdFactor_CellEditEnding_1(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                // Without a selected row, only the total is refreshed.
                if (grdFactor.SelectedIndex > -1)
                {
                    // This local hides the select field and is read before any branch clears the
                    // selection by rebinding.
                    int select = grdFactor.SelectedIndex;
                    //  محصول در صورت  موجود بودن در انبار مقصد ||  انتخاب واحد شمارش
                    if (e.Column == colUnit)
                    {
                        // Only rows that already have a product take their unit ID from the
                        // selected unit item.
                        if (lstHavale[select].FactorDetail_ProductID > 0)
                        {
                            lstHavale[select].FactorDetail_ProductUnit = lstHavale[select].selectUnit.idUnit;
                        }
                    }
                    else if (e.Column == colFirstStore && lstHavale[select].FactorDetail_StoreID == null && lstHavale[select - 1].FactorDetail_StoreID != null)
                    {

                        // Copies the store ID, the name and the selected list item from the row
                        // above, so a new row repeats the source store chosen there.
                        lstHavale[select].FactorDetail_StoreID = lstHavale[select - 1].FactorDetail_StoreID;
                        lstHavale[select].FactorDetail_StoreName = lstHavale[select - 1].FactorDetail_StoreName;
                        lstHavale[select].SelectedStore = lstHavale[select - 1].SelectedStore;
                        UpdateLayoutDataGrid();
                    }
                    else if (e.Column == colFinalStore && lstHavale[select].FinalStoreID == null && lstHavale[select - 1].FinalStoreID != null)
                    {
                        // Same defaulting as for the source store, applied to the destination
                        // store.
                        lstHavale[select].FinalStoreID = lstHavale[select - 1].FinalStoreID;
                        lstHavale[select].FinalStoreName = lstHavale[select - 1].FinalStoreName;
                        lstHavale[select].SelectedFinalStore = lstHavale[select - 1].SelectedFinalStore;
                        UpdateLayoutDataGrid();
                    }
                    else if (e.Column == colDesc && lstHavale[select].FactorDetail_Description != "")
                    {
                        // When Page Down opened the dictionary on an empty cell, this flag skips
                        // storing the text once and is then cleared.
                        if (IsPageUpOrDown == false)//این شرط بخاطر رفتن به زمان دلخواه در دیکشنری ست شده
                            new csTempDictionary().InsertTempDictionary(lstHavale[select].FactorDetail_Description);
                        else
                            IsPageUpOrDown = false;
                    }
                    else if (e.Column == colPrCount)
                    {
                        // Keeps the stored count in step with the edited display value.
                        lstHavale[select].FactorDetail_Count = lstHavale[select].DisplayCount;
                    }

                    // The branches above may have cleared ItemsSource through
                    // UpdateLayoutDataGrid. Rebinding and restoring the selection shows the list
                    // again.
                    grdFactor.ItemsSource = lstHavale;
                    grdFactor.SelectedIndex = select;
                }
                // Runs whether or not a row is selected, so the total box always matches the list
                // after an edit.
                CalculateTotalCount();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }


        /// <summary>
        /// زمانی که سطر یک ردیف از جدول خذف می شود
        /// </summary>
        private void grdFactor_UnloadingRow_1(object sender, DataGridRowEventArgs e)
        {
            try
            {
                // Fires as row containers are unloaded, including while the grid is being rebound.
                // With more than one item, the current last row gets its + button back.
                if (grdFactor.Items.Count > 1)
                {
                    lstHavale[lstHavale.Count - 1].visible = System.Windows.Visibility.Visible;
                    UpdateLayoutDataGrid();
                    grdFactor.ItemsSource = lstHavale;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// نمایش لیست کالاها با زدن کلید حلقه میان و انجام عملیاتهای  دوره و هی یک جستجوی خاص
        /// </summary>
        private void grdFactor_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                // The list is re-read from the grid because Product_Closing binds the grid to the
                // list returned by Relocation_Load.
                lstHavale = grdFactor.ItemsSource as List<ClassFactorDetail>;
                // Enter and Left both move forward and Right moves back. Marking these keys
                // handled stops the grid from applying its own moves as well.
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
                    // Insert is not marked handled, so the grid still receives the key after
                    // AddNewRow.
                    AddNewRow();
                }
                else if (e.Key == Key.Delete && !((grdFactor.CurrentCell.Column?.GetCellContent(grdFactor.CurrentCell.Item)?.Parent as System.Windows.Controls.DataGridCell)?.IsEditing ?? false))
                {
                    // Reached only when the current cell is not in edit mode, so Delete inside an
                    // editor still deletes text.
                    DeleteRow();
                    e.Handled = true;
                }
                //لغو کالای انتخاب شده با زدن کلید اسکیپ
                else if (e.Key == Key.Escape && lstHavale[grdFactor.Items.Count - 1].FactorDetail_ProductCode == null && grdFactor.Items.Count > 1)
                {
                    try
                    {
                        // Escape drops the trailing row only while it has no product code and is
                        // not the only row, then gives the + button back to the row before it.
                        lstHavale.Remove(lstHavale[grdFactor.Items.Count - 1]);
                        lstHavale[grdFactor.Items.Count - 1].visible = Visibility.Visible;
                        grdFactor.CancelEdit();
                        grdFactor.CommitEdit();
                        // Setting ItemsSource to null and back makes the grid show the shortened
                        // list.
                        grdFactor.ItemsSource = null;
                        grdFactor.ItemsSource = lstHavale;
                        e.Handled = true;
                    }
                    catch (Exception exx)
                    {
                        // Errors in this branch are shown in two plain message boxes instead of
                        // going to ClassExceptions.
                        MessageBox.Show(exx.Message);
                        MessageBox.Show(exx.ToString());
                    }
                }
                else if (e.Key == Key.Next && grdFactor.CurrentCell.Column == colDesc)
                {
                    // Key.Next is the same key as Page Down. The cell content is cast to TextBox,
                    // so this expects the description cell to be in edit mode.
                    if (((grdFactor.CurrentCell.Column.GetCellContent(grdFactor.CurrentCell.Item)) as TextBox).Text == "")
                        IsPageUpOrDown = true;
                    // Opens the dictionary for the text box of the description cell that has
                    // focus.
                    new csShowDictionary().dictionary(grdFactor.CurrentCell.Column.GetCellContent(grdFactor.CurrentCell.Item) as TextBox);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// بسته شدن صفحه سریال
        /// </summary>
        private void serial_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Display index 9 is treated as the end of the row. After it, focus returns to the
                // first column of the same row.
                if (grdFactor.CurrentCell.Column.DisplayIndex == 9)
                {
                    grdFactor.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]);
                        grdFactor.Focus();
                    }));

                }
                else
                {
                    // Skips collapsed columns to find the next column to edit.
                    int i = grdFactor.CurrentCell.Column.DisplayIndex + 1;
                    while (i < grdFactor.Columns.Count - 1 && grdFactor.Columns[i].Visibility == System.Windows.Visibility.Collapsed)
                    {
                        i++;
                    }
                    // When the scan ends on index 9 and that column is hidden, no later column is
                    // editable, so focus returns to the first column. With ten columns, starting
                    // at display index 7 with columns 8 and 9 collapsed, i stops at 9 and this
                    // branch runs.
                    if (i == 9 && grdFactor.Columns[i].Visibility == System.Windows.Visibility.Collapsed)
                    {
                        grdFactor.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]);
                            grdFactor.Focus();
                        }));
                        return;
                    }
                    // Otherwise editing resumes at display index i. The move is deferred until the
                    // serial window has finished closing.
                    grdFactor.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns.Where(w => w.DisplayIndex == i).FirstOrDefault());
                        grdFactor.Focus();
                        grdFactor.BeginEdit();
                    }));
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// بسته شدن صفحه واحد شمارش کالا در عملیات هاوله
        /// </summary>
        private void unit_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {

                // Captured before rebinding, because clearing ItemsSource also clears the
                // selection, and it is used to restore the selection afterwards.
                int particularIndex = grdFactor.SelectedIndex;
                for (int i = 0; i < lstHavale.Count; i++)
                {
                    
                    // Only the row at the selected index is changed, which is the same row as
                    // particularIndex.
                    if (grdFactor.SelectedIndex == i)
                    {
                        // Factor.MegdarKala carries the count from the unit window. A value of 1
                        // or less keeps the row's existing count, and the value is reset to 0
                        // after use.
                        lstHavale[i].FactorDetail_Count = Factor.MegdarKala > 1 ? Factor.MegdarKala : lstHavale[i].FactorDetail_Count;
                        // DisplayCount follows the stored count, so the grid and the total show
                        // the value from the unit window. If the window leaves 12, both fields
                        // become 12.
                        lstHavale[particularIndex].DisplayCount = lstHavale[particularIndex].FactorDetail_Count;
                        lstHavale[particularIndex].FactorDetail_Unit = lstHavale[particularIndex].selectUnit.unitTitle;
                        // The row's unit title and unit ID are both taken from selectUnit.
                        lstHavale[particularIndex].FactorDetail_ProductUnit = lstHavale[particularIndex].selectUnit.idUnit;
                        // The unit field overrides the selected unit's title only when it is set.
                        lstHavale[i].FactorDetail_Unit = string.IsNullOrEmpty(unit) ? lstHavale[i].FactorDetail_Unit : unit;
                        Factor.MegdarKala = 0;
                    }

                }
                UpdateLayoutDataGrid();
                grdFactor.ItemsSource = lstHavale;
                grdFactor.SelectedIndex = particularIndex;
                // From here on the focus logic matches serial_Closing. At display index 9 focus
                // returns to the first column, otherwise the next visible column is edited.
                if (grdFactor.CurrentCell.Column.DisplayIndex == 9)
                {
                    grdFactor.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]);
                        grdFactor.Focus();
                    }));

                }
                else
                {
                    int i = grdFactor.CurrentCell.Column.DisplayIndex + 1;
                    while (i < grdFactor.Columns.Count - 1 && grdFactor.Columns[i].Visibility == System.Windows.Visibility.Collapsed)
                    {
                        i++;
                    }
                    if (i == 9 && grdFactor.Columns[i].Visibility == System.Windows.Visibility.Collapsed)
                    {
                        grdFactor.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]);
                            grdFactor.Focus();
                        }));
                        return;
                    }
                    grdFactor.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns.Where(w => w.DisplayIndex == i).FirstOrDefault());
                        grdFactor.Focus();
                        grdFactor.BeginEdit();
                    }));
                }
                // Selection is restored once more after the deferred actions are queued. Those
                // actions read SelectedItem when they run.
                grdFactor.SelectedIndex = particularIndex;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// زمانی که صفحه جستجو کالا بسته می شود
        /// </summary>
        private void Product_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {

                // Runs as the search window closes. A null selection leaves the grid unchanged.
                csProduct prod = (sender as winSearchProduct).SearchProduct.SelectedProduct;
                if (prod != null)
                {
                    // Products with these codes are refused for relocation.
                    if (prod.Product_Code != 999123 && prod.Product_Code != 999140 && prod.Product_Code != 999141)
                    {
                        // This local hides the select field and must be read before
                        // UpdateLayoutDataGrid clears the selection.
                        int select = grdFactor.SelectedIndex;
                        UpdateLayoutDataGrid();
                        ProductSearch = prod;
                        // Relocation_Load fills the row at index select with the chosen product.
                        // The grid is then bound to the list it returns.
                        grdFactor.ItemsSource = LoadOperationHavale.Relocation_Load(lstHavale, prod, select);
                        // Restores the selection that clearing ItemsSource removed, so the
                        // deferred edit acts on the same row.
                        grdFactor.SelectedIndex = select;
                        grdFactor.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            // After a product is chosen, editing moves on to display index 4.
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns.Where(w => w.DisplayIndex == 4).FirstOrDefault());
                            grdFactor.Focus();
                            grdFactor.BeginEdit();
                        }));
                        grdFactor.SelectedIndex = select;
                    }
                    else
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.ThisProductNotTranslate", "کالای مورد نظر قابل جابجایی نمی باشد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// حذف یک سطر از جدول عملیات هاوله
        /// </summary>
        private void DeleteRow()
        {
            try
            {

                // At least one row always remains, so deleting the only row is ignored.
                if (grdFactor.SelectedIndex > -1 && grdFactor.Items.Count > 1)
                {
                    // The open edit is cancelled first, so pending input in the row being removed
                    // is dropped.
                    grdFactor.CancelEdit();
                    // Works on the grid's list rather than lstHavale. The two are the same object
                    // whenever the grid was last bound to lstHavale.
                    List<ClassFactorDetail> lstClassFactorDetail = grdFactor.ItemsSource as List<ClassFactorDetail>;
                    // Removes the row by its selected index. With three rows and the middle one
                    // selected, rows 0 and 2 remain.
                    lstClassFactorDetail.Remove(lstClassFactorDetail[grdFactor.SelectedIndex]);
                    // The new last row gets the "+" button back.
                    lstClassFactorDetail[lstClassFactorDetail.Count - 1].visible = System.Windows.Visibility.Visible;
                    grdFactor.CancelEdit();
                    // Setting ItemsSource to null and back makes the grid show the shorter list.
                    grdFactor.ItemsSource = null;
                    grdFactor.ItemsSource = lstClassFactorDetail;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// رفتن به فیلد بعدی
        /// </summary>
        private void GoToNextCell()
        {
            try
            {
                // The total is refreshed before each move.
                CalculateTotalCount();
                if (grdFactor.SelectedItem != null && grdFactor.CurrentCell != null)
                {
                    // maxColumn counts hidden columns too, so display indexes run from 0 to
                    // maxColumn - 1.
                    int maxColumn = grdFactor.Columns.Count;
                    // On the + column, moving forward adds a row instead of changing cells.
                    if (grdFactor.CurrentCell.Column == colAdd)
                    {
                        AddNewRow();
                    }
                    //رفتن به ستون بعذ
                    else if (grdFactor.CurrentCell.Column.DisplayIndex < maxColumn - 1)
                    {
                        int Nextindex = grdFactor.CurrentCell.Column.DisplayIndex + 1;
                        // The next column is found by DisplayIndex, not by its position in
                        // Columns, so the path follows the order shown on screen.
                        DataGridColumn curentColumn = grdFactor.Columns.Where(w => w.DisplayIndex == Nextindex).FirstOrDefault();
                        // Collapsed or read-only columns are skipped by recursing. Each step moves
                        // the current cell one display index to the right.
                        if (curentColumn.Visibility == Visibility.Collapsed || curentColumn.IsReadOnly)
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, curentColumn);
                            GoToNextCell();
                        }
                        else
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, curentColumn);
                            grdFactor.Focus();
                            grdFactor.BeginEdit();
                        }
                    }
                    else if (grdFactor.SelectedIndex == grdFactor.Items.Count - 1)
                    {
                        // From the last column of the last row, the current cell goes back to that
                        // row's first column without starting an edit.
                        grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]);
                        grdFactor.Focus();
                    }
                    else
                    {
                        // From the last column of an earlier row, the next row is selected and
                        // editing starts at display index 2. In row 0 of three rows, this moves to
                        // row 1.
                        grdFactor.SelectedIndex = grdFactor.SelectedIndex + 1;
                        grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns.Where(w => w.DisplayIndex == 2).FirstOrDefault());
                        grdFactor.Focus();
                        grdFactor.BeginEdit();
                    }
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// رفتن به فیلد قبل
        /// </summary>
        private void GoToPreviousCell()
        {

            try
            {
                if (grdFactor.SelectedItem != null && grdFactor.CurrentCell != null)
                {
                    int maxColumn = grdFactor.Columns.Count;
                    // Moving back stops at display index 2, so the leading columns are never
                    // entered this way.
                    if (grdFactor.CurrentCell.Column.DisplayIndex > 2)
                    {
                        // The previous column is found by DisplayIndex. Hidden or read-only
                        // columns are skipped by recursing one index at a time, and recursion
                        // stops at display index 2 even when that column cannot be edited.
                        int PreviousInex = grdFactor.CurrentCell.Column.DisplayIndex - 1;
                        DataGridColumn PerColumn = grdFactor.Columns.Where(w => w.DisplayIndex == PreviousInex).FirstOrDefault();
                        if (PerColumn.Visibility == Visibility.Collapsed || PerColumn.IsReadOnly)
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, PerColumn);
                            GoToPreviousCell();
                        }
                        else
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, PerColumn);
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
        /// ستونها بعدی را فعال می کند
        /// </summary>
        private void changeFocuse()
        {
            try
            {
                // Moves keyboard focus one step forward from the focused element. When no
                // UIElement has focus, nothing happens.
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;

                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Opens the source store drop-down as soon as the combo loads, so the store list appears
        /// at once.
        /// </summary>
        private void cmbFirstStorage_Loaded_1(object sender, RoutedEventArgs e)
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


        private void lsvFirstStore_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ListView).Focus();
                // An empty store list leaves both the selection and the row unchanged.
                if ((sender as ListView).Items.Count > 0)
                {
                    // Reopening the list restores the row's stored source store. Otherwise it
                    // preselects the first store, which raises SelectionChanged and writes that
                    // store to the row.
                    if (grdFactor.SelectedIndex > -1 && ((grdFactor.SelectedItem as ClassFactorDetail).SelectedStore != null))
                    {
                        (sender as ListView).SelectedItem = (grdFactor.SelectedItem as ClassFactorDetail).SelectedStore;
                    }
                    else
                        (sender as ListView).SelectedIndex = 0;

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        private void lsvFirstStore_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Only StoreID and StoreName are written here. SelectedStore is updated through
                // the binding.
                if (grdFactor.SelectedIndex > -1 && (sender as ListView).SelectedIndex > -1)
                {
                    // Writes only the row at the grid's selected index. The selected list item is
                    // read as a StoreProduct.
                    for (int i = 0; i < lstHavale.Count; i++)
                    {
                        if (grdFactor.SelectedIndex == i)
                        {
                            lstHavale[i].FactorDetail_StoreID = (sender as ListView).SelectedItem.CastTo<ClassFactorDetail.StoreProduct>().StoreID;
                            lstHavale[i].FactorDetail_StoreName = (sender as ListView).SelectedItem.CastTo<ClassFactorDetail.StoreProduct>().StoreName;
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
        /// Opens the destination store drop-down as soon as it loads, like the source store combo.
        /// </summary>
        private void cmbFinalStorage_Loaded_1(object sender, RoutedEventArgs e)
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


        private void lsvFinalStore_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ListView).Focus();
                if ((sender as ListView).Items.Count > 0)
                {
                    // This restores the destination store the same way as for the source store.
                    if (grdFactor.SelectedIndex > -1 && ((grdFactor.SelectedItem as ClassFactorDetail).SelectedFinalStore != null))
                    {
                        (sender as ListView).SelectedItem = (grdFactor.SelectedItem as ClassFactorDetail).SelectedFinalStore;
                    }
                    else
                        (sender as ListView).SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        private void lsvFinalStore_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Writes the destination store ID and name to the selected row. SelectedFinalStore
                // comes from the binding.
                if (grdFactor.SelectedIndex > -1 && (sender as ListView).SelectedIndex > -1)
                {
                    for (int i = 0; i < lstHavale.Count; i++)
                    {
                        if (grdFactor.SelectedIndex == i)
                        {
                            lstHavale[i].FinalStoreID = (sender as ListView).SelectedItem.CastTo<ClassFactorDetail.StoreProduct>().StoreID;
                            lstHavale[i].FinalStoreName = (sender as ListView).SelectedItem.CastTo<ClassFactorDetail.StoreProduct>().StoreName;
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
        /// Checking makes the serial column editable, so grdFactor_BeginningEdit can open the
        /// serial window. Navigation also stops skipping that column while it is editable.
        /// </summary>
        private void chkActive_Checked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                colSerial.IsReadOnly = false;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        private void chkActive_Unchecked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Unchecking makes the serial column read-only again, so GoToNextCell and
                // GoToPreviousCell skip it.
                colSerial.IsReadOnly = true;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// بر اساس راس هاب ذخیره کردن عملیات هاوله 
        /// </summary>
        private void SaveHavaleRelocation(int type, string fileName = "")
        {
            try
            {
                // With an empty grid, the method does nothing and shows no message.
                if (grdFactor.Items.Count > 0)
                {
                    // Access right 39 is checked before anything else. Without it, only an
                    // information message is shown and nothing is saved.
                    int accesstype = 39;
                    if (DataBase.ClassSettings.CheckAccessUser(accesstype, null))
                    {
                        // A voucher date is required before any row is checked.
                        if (dtpDate.SelectedDateTime != null)
                        {
                            List<ClassFactorDetail> ListItem = new List<ClassFactorDetail>();
                            // The rows are read from the grid's ItemsSource, which is the list the
                            // user sees.
                            ListItem = grdFactor.ItemsSource as List<ClassFactorDetail>;
                            // Validation stops at the first failing row and shows one message. The
                            // rules are checked in this order: a product is chosen, the count is
                            // above zero, a source store is set, a destination store is set, and
                            // the two stores differ.
                            foreach (ClassFactorDetail item in ListItem)
                            {
                                // A row with product code 1001 and count 0 stops the save at the
                                // count rule, even when its stores are also missing.
                                if (item.FactorDetail_ProductID == 0)
                                {
                                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowSelectProduct", "در تمامی ردیفها باید محصول انتخاب شود"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                                    return;
                                }
                                else if (item.FactorDetail_Count == 0.0m || item.FactorDetail_Count < 0.0m)
                                {
                                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowSelectProduct","امکان جابه جایی کالا با مقدار صفر و یا کمتر وجود ندارد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                                    return;
                                }
                                else if (item.FactorDetail_StoreID == null)
                                {
                                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllMustSelectedSourceRepository",string.Format("در ردیف کالای  {0} انبار مبدا باید انتخاب شود",item.FactorDetail_ProductCode)), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                                    return;
                                }
                                else if (item.FinalStoreID == null)
                                {
                                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowsShouldSelectedDestinationWarehouse",string.Format("در ردیف کالای {0} انبار مقصد باید انتخاب شود", item.FactorDetail_ProductCode)), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                                    return;
                                }
                                else if (item.FactorDetail_StoreID == item.FinalStoreID)
                                {
                                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.ThisProductNotTranslate", string.Format("رد ردیف کالای {0} انبار مبدا و مقصد نباید یکسان نباشند",item.FactorDetail_ProductCode)), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                                    return;
                                }
                            }
                            string message = "";
                            // The user confirms before anything is written. Answering No leaves
                            // the screen and its rows unchanged.
                            if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantRegisterThisMovement", "آیا میخواهید این جابجایی ثبت شود؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                            {
                                // The voucher number is looked up again at save time instead of
                                // being read from txtNunber. It therefore reflects the current
                                // maximum for reference 38 when saving; a stored maximum of 57
                                // gives 58.
                                decimal FinalFishNum = GetFishNum();
                                AccountingDataContext.Havale havale = new AccountingDataContext.Havale();
                                // Reference 38 is the same value GetFishNum uses for the maximum
                                // and PrintRelocation uses for the detail lines.
                                havale.Havale_ReferID = 38;
                                // User and company come from the static session values in
                                // ClassDataBaseAsan7.
                                havale.Havale_USID = DataBase.ClassDataBaseAsan7.USID;
                                havale.Havale_Date = dtpDate.SelectedDateTime;
                                havale.Havale_Description = txtDesc.Text;
                                // DateSet records the moment of saving and is separate from the
                                // voucher date chosen in dtpDate.
                                havale.Havale_DateSet = DateTime.Now;
                                havale.Havale_FishID = FinalFishNum;
                                // A new voucher is saved as not recycled and not an edit of
                                // another voucher, so the recycle user and edit ID stay null.
                                havale.Havale_Recycle = false;
                                havale.Havale_RecycleUSID = null;                                
                                havale.Havale_EditID = null;
                                havale.Havale_CompanyID = DataBase.ClassDataBaseAsan7.CompanyID;
                                decimal fishNumber = 0;
                                InsertEditHavaleAndStore InsHavaleStock = new InsertEditHavaleAndStore();
                                // SaveRelocation returns the new voucher ID and fills fishNumber
                                // by ref. The attachments, the log entry and the success message
                                // below run only when the returned ID is positive.
                                int havaleID = InsHavaleStock.SaveRelocation(havale, ListItem, dtpDate.SelectedDateTime.Value, PishProduceID, out fishNumber);
                                string str = "";
                                // The accounting part of the message is added only when a positive
                                // accounting number came back.
                                if (fishNumber > 0)
                                    str = string.Format("عملیات جابجایی حسابداری  با شماره برگه  {0} با موفقیت انجام شد \n  ", ((int)fishNumber).ToString("D0"));
                                // When SaveRelocation returns 0 or less, no attachment is saved,
                                // no log is written, no message appears and the screen stays open
                                // with its rows.
                                if (havaleID > 0)
                                {
                                    #region ذخیره فایل های ضمیمه
                                    // Attachments are stored against the newly returned voucher
                                    // ID.
                                    new ClassAttachmentFile().SaveFileAttachment (lstFile, havaleID, 39);
                                    #endregion ذخیره فایل های ضمیمه

                                    //ثبت لاگ
                                    new DataBase.ClassSettings().SaveLog(39, havaleID, FinalFishNum);

                                    // The number is cast to int and formatted with D0, which adds
                                    // no leading zeros, so 58 prints as 58. This line follows any
                                    // accounting line in the same message.
                                    str += string.Format(" عملیات جابجایی انبارداری با شماره برگه  {0} با موفقیت انجام شد ", ((int)FinalFishNum).ToString("D0"));
                                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.RegistrationWasSuccessfulRelocation", str), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                                    // The calling production list, if there is one, is refreshed
                                    // before this screen closes.
                                    if (ucSearchPishProduceDetails != null)
                                        ucSearchPishProduceDetails.SearchPishFactor();
                                    // type is 1 for save and new, 2 for save and close, and 3 for
                                    // save and print. Any other value saves and leaves the screen
                                    // open.
                                    switch (type)
                                    {
                                        //ذخیره و جدید
                                        case 1:
                                            // A fresh instance replaces this one, so the next
                                            // voucher starts with one empty row and a new number.
                                            ucRelocationHavale ucPishFactor = new ucRelocationHavale();
                                            // This screen is closed before the new instance is
                                            // opened.
                                            StaticVariable.mainWindows.closeWin(this, true);
                                            StaticVariable.mainWindows.openWindowModel(ucPishFactor);
                                            break;
                                        //ذخیره و بستن
                                        case 2:
                                            StaticVariable.mainWindows.closeWin(this, true);
                                            break;
                                        //ذخیره و چاپ
                                        case 3:
                                            // For printing, the screen is closed with false.
                                            // Unless user option 1532 is on, a fresh empty screen
                                            // opens before the print runs.
                                            StaticVariable.mainWindows.closeWin(this, false);
                                            if (!new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(1532))
                                            {
                                                ucRelocationHavale ucPur = new ucRelocationHavale();
                                                StaticVariable.mainWindows.openWindowModel(ucPur);
                                            }
                                            // Printing uses the ID just returned, so it reads the
                                            // saved voucher back from the database rather than
                                            // using the grid's rows.
                                            PrintRelocation(fileName, havaleID);
                                            break;
                                    }
                                }

                            }
                        }
                        else
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.FirstSelectDate", "لطفاً ابتدا تاریخ را مشخص کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                    }
                    else
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {

                // An exception during checking or saving shows this message and leaves the screen
                // open.
                ClassExceptions.exeption(ex, Lang.ChangLanguage("Message.ErrorsRecordingMovementGoods", "خطا در ثبت جابجایی کالا"));
            }
        }


        private void btnSaveNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Save and new. On success this screen is replaced by a fresh one.
                SaveHavaleRelocation(1);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSaveClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Save and close.
                SaveHavaleRelocation(2);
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
                // This removes the control from dkp only. With the parameterless constructor, dkp
                // is a new panel that does not hold this control.
                dkp.Children.Remove(this);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// برای آپدیت کردن دیتاگرید بعد از انتخاب یک کالا در ردیف انبار مبدا مقصد لیست
        /// </summary>
        private void UpdateLayoutDataGrid()
        {
            try
            {
                // Commit and then cancel ends any open edit before ItemsSource is cleared. Every
                // caller must set ItemsSource again afterwards.
                grdFactor.CommitEdit();
                grdFactor.CancelEdit();
                grdFactor.ItemsSource = null;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        #region چاپ


        private void splbtnPrint_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cleared first so that repeated Loaded events do not add the print buttons twice.
                stpPrint.Children.Clear();
                // Each print file gets a button whose Tag holds the file name passed on to
                // SaveHavaleRelocation.
                List<csReportFilePrint> lstReport = new csReportFilePrint().GetPrintFile(atf,"",0);
                foreach (csReportFilePrint item in lstReport)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Click is attached after all buttons have been added. Every child is cast to
                // Button.
                foreach (var child in stpPrint.Children)
                {
                    (child as Button).Click += new RoutedEventHandler(SavePrint_Click);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void SavePrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Save and print with the file name stored in the clicked button's Tag.
                SaveHavaleRelocation(3, (sender as Button).Tag.ToString());

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The main part of the split button prints with the first file. With no print
                // files it does nothing.
                if (splbtnPrint.DropDownContent.CastTo<StackPanel>().Children.Count > 0)
                {
                    string FileName = (splbtnPrint.DropDownContent.CastTo<StackPanel>().Children[0] as Button).Tag.ToString();
                    SaveHavaleRelocation(3, FileName);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion چاپ

        #region رسید انبار

        /// <summary>
        /// پرینت گرفتن از جابجایی 
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="idRelocation"></param>
        void PrintRelocation(string fileName, int idRelocation)
        {
            try
            {
                // The voucher is read back by ID. A null result skips both printing and logging.
                Havale havale = new GetEnterExitProductLoad().Relocation_PrintFactorHavale(idRelocation);
                if (havale != null)
                {
                    // Detail lines for the print are loaded by voucher ID with reference 38.
                    List<csFactorDeatailPrint> ListFactor = new csFactorDeatailPrint().FactorDeatailPrintHavale(idRelocation,38).ToList();
                    new csPrintPrepare().PrintStorageRelocationHavale(fileName, "جابجایی کالا", havale, ListFactor);
                    // Logs the print with the saved voucher's ID and number.
                    new DataBase.ClassSettings().SaveLog(20, havale.Havale_ID, havale.Havale_FishID);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion رسید انبار

        #region منوی پاپ آپ

        private void MenuDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same rules as the Delete key: the only remaining row is never removed.
                DeleteRow();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbUnitProduct_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Opens the unit drop-down as soon as the combo loads.
            try
            {
                (sender as ComboBox).IsDropDownOpen = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbUnitProduct_DropDownClosed_1(object sender, EventArgs e)
        {
            try
            {
                if (grdFactor.SelectedIndex > -1)
                {
                    int select = grdFactor.SelectedIndex;
                    // Recalculates the row after its unit changes, using user option 401 and
                    // AvarezPer.
                    fdClass.CalcForFactor(lstHavale[select], new ClassUserOptions().CheckOption_BooleanValue(401), Percent_Amount_Factor.AvarezPer, false);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbVisitorDetail_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                // Up and Down move the combo selection by one and stop at the first and last
                // items.
                if (e.Key == Key.Up && (sender as ComboBox).SelectedIndex > 0)
                {
                    (sender as ComboBox).SelectedIndex--;
                }
                else if (e.Key == Key.Down && (sender as ComboBox).SelectedIndex < (sender as ComboBox).Items.Count - 1)
                {
                    (sender as ComboBox).SelectedIndex++;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// نمایش کلیدهای میانبر روی دکمه ها
        /// </summary>
        private void shortcutKey()
        {
            try
            {
                // Shows the current shortcut texts for save and print and for close on their
                // buttons.
                txbSavePrint.Text = KeyboardShortcut.PKSavePrint;
                txbCancel.Text = KeyboardShortcut.PKClose;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void menuSetStoreToAllRow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdFactor.SelectedItem != null)
                {
                    // winShowStorage is modal. Its storeID is read after it closes, and a value of
                    // 0 or less changes nothing.
                    winShowStorage win = new winShowStorage();
                    win.ShowDialog();
                    int storeid = win.storeID;
                    if (storeid > 0)
                    {
                        // Every row gets the chosen source store. Each row's StroePr must contain
                        // that store, because its name is taken from there.
                        for (int i = 0; i < lstHavale.Count; i++)
                        {
                            lstHavale[i].FactorDetail_StoreID = storeid;
                            lstHavale[i].SelectedStore = new ClassFactorDetail.StoreProduct();
                            lstHavale[i].SelectedStore.StoreName = lstHavale[i].StroePr.Where(w => w.StoreID == storeid).FirstOrDefault().StoreName;
                            lstHavale[i].SelectedStore.StoreID = storeid;
                        }
                        // Setting ItemsSource to null and back, then refreshing, makes every row
                        // show the new source store.
                        grdFactor.ItemsSource = null;
                        grdFactor.ItemsSource = lstHavale;
                        grdFactor.Items.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnAttachFile_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The window starts from the current attachment list, and its result replaces
                // lstFile.
                winFileAttachment win = new winFileAttachment(lstFile);
                win.txbTitle.Focus();
                win.ShowDialog();
                lstFile = win.lstFileAttach;
                // The tooltip shows how many files are attached.
                btnAttachFile.ToolTip = Lang.ChangLanguage("Message.With", "دارای") + " " + lstFile.Count + " " + Lang.ChangLanguage("General.ZamaFile", "فایل ضمیمه") + " ";
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // flagLoad limits setup to the first Loaded event. Loaded fires again whenever the
                // control is re-added to the visual tree.
                if (flagLoad == false)
                {
                    // Column settings saved under key 105 are restored before any rows are bound.
                    new DataBase.ClassSettings().LoadSettingsDataGrid(grdFactor.Columns.ToList(), 105);
                    // The list starts with one empty row for the user to fill. AddNewRow and the
                    // Escape key rely on a last row always being present.
                    lstHavale = new List<ClassFactorDetail>();
                    ClassFactorDetail fdClass = new ClassFactorDetail();
                    lstHavale.Add(fdClass);
                    UpdateLayoutDataGrid();
                    grdFactor.ItemsSource = lstHavale;
                    // The shared operation date, when set, takes precedence over today's date.
                    if (SharedDLL.SharedClassStatic.OperationDatetime != null)
                        dtpDate.SelectedDateTime = SharedClassStatic.OperationDatetime;
                    else
                        dtpDate.SelectedDateTime = DateTime.Now;
                    // The "#.##" format has no required digit. So 58 shows as "58" and a 0 from a
                    // failed lookup shows as an empty box.
                    txtNunber.Text = GetFishNum().ToString("#.##");
                    grdFactor.Focus();
                    grdFactor.SelectedIndex = 0;
                    flagLoad = true;

                    // dtpDate takes focus last, so typing starts at the date. Pressing Up there
                    // moves into the grid.
                    dtpDate.Focus();
                    shortcutKey();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void UserControl_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                // کنترل کل صفحه بواسطه کلید های میانبر
                KeyboardShortcut.getKey((int)e.Key);

                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.SaveAndPrint:
                        // Focus is moved first so the editor that has focus pushes its value to
                        // its binding before the save reads the rows.
                        changeFocuse();
                        // splbtnPrint_Click does not read its event args, so null is passed.
                        splbtnPrint_Click(sender, null);
                        break;
                    case KeyOperationM.SaveAndNew:
                        // The save-and-new shortcut is ignored while that button is hidden, as it
                        // is when a caller list was passed in.
                        if (btnSaveNext.Visibility == System.Windows.Visibility.Visible)
                        {
                            changeFocuse();
                            SaveHavaleRelocation(1);
                        }
                        break;
                    case KeyOperationM.SaveAndClose:
                        changeFocuse();
                        // Save and close through the shortcut, after the focused editor has passed
                        // its value to its binding.
                        SaveHavaleRelocation(2);
                        break;
                    case KeyOperationM.Close:
                        // Close asks for confirmation and saves nothing.
                        if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                            StaticVariable.mainWindows.closeWin(this, true);
                        break;

                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Saves column settings under the same key 105 that UserControl_Loaded_1 reads.
                new DataBase.ClassSettings().SaveSettingsDataGrid(grdFactor.Columns.ToList(), 105);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void dtpDate_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Up)
                {
                    // Up in the date picker moves to the first row at display index 1 and starts
                    // editing.
                    grdFactor.SelectedIndex = 0;
                    grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.Items[0],
                    grdFactor.Columns.Where(s => s.DisplayIndex == 1).FirstOrDefault());
                    grdFactor.Focus();

                    grdFactor.BeginEdit();
                    e.Handled = true;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void txtNunber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // Enter in the number box moves to the first row at display index 2 and starts
                    // editing.
                    grdFactor.SelectedIndex = 0;
                    grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.Items[0],
                    grdFactor.Columns.Where(s => s.DisplayIndex == 2).FirstOrDefault());
                    grdFactor.Focus();
                    grdFactor.BeginEdit();
                    e.Handled = true;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void txtDesc_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // Enter stores non-empty description text, trimmed, in the temporary
                    // dictionary. Page Down opens the dictionary for this box.
                    if (txtDesc.Text != "")
                        new csTempDictionary().InsertTempDictionary(txtDesc.Text.Trim());
                }
                else if (e.Key == Key.Next)
                {
                    new csShowDictionary().dictionary(sender as TextBox);
                    e.Handled = true;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuMonitorProduct_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens only for a row with a product. The ?? 0 covers a null product ID.
                if (grdFactor.SelectedItem != null && (grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_ProductID != 0)
                {
                    Report.SQLReport.Controls.Product.UcMonitoringProduct uc = new Report.SQLReport.Controls.Product.UcMonitoringProduct((grdFactor.SelectedItem as ClassFactorDetail).FactorDetail_ProductID ?? 0);
                    System.Windows.Window win = new Window();
                    win.Content = uc;
                    win.FontFamily = this.FontFamily;
                    win.FontSize = this.FontSize;
                    win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                    win.Height = 670;
                    win.Width = 920;
                    win.ShowDialog();
                }

            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion منوی پاپ آپ

        #region کالاهای قطعه سازی

        private void btnProduceList_Click(object sender, RoutedEventArgs e)
        {
            // The production window is modal, and its TemplistRows_of_oneFormul is read only after
            // it closes. This handler has no catch block of its own.
            Window win = new Window();
            win.Content = new DefinitionsWindows.fld_Produce.fld_RegisterProduce.UcAdvancedProduceReg(true, false, FormulasID, PishProduce_count);
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.ShowInTaskbar = true;
            win.ShowDialog();
            using (AccountingDataContextDataContext Context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                // All units are loaded once, so unit titles can be looked up by ID.
                List<Unit> mylstUnit = Context.Units.ToList();
                List<csProduceDetail> TempListRows_of_oneFormul = (win.Content as DefinitionsWindows.fld_Produce.fld_RegisterProduce.UcAdvancedProduceReg).TemplistRows_of_oneFormul;
                // An empty result keeps the current rows. Each type 1 row's unit1 must exist in
                // Units, because its title is read without a null check.
                if (TempListRows_of_oneFormul.Count > 0)
                {
                    // Only formula rows of type 1 become transfer rows. The destination is the
                    // store chosen in the production window, and the source is left for the user
                    // to pick.
                    lstHavale = TempListRows_of_oneFormul.Where(tl => tl.ProduceDetail_ProductAndCustomerType == 1).
                        Select(tl => new ClassFactorDetail
                        {
                            FactorDetail_ProductID = tl.ProduceDetail_ProductAndCustomerID,
                            FactorDetail_ProductName = tl.ProduceDetail_ProductAndCustomerName,
                            FactorDetail_ProductCode = tl.ProduceDetail_ProductAndCustomerCode,
                            FactorDetail_ReferFactoDetailID = 41,
                            FactorDetail_Count = tl.ProduceDetail_Count,
                            FactorDetail_Unit = tl.ProduceDetail_Unit,
                            FinalStoreID = tl.SelectedStore.StoreID,
                            FinalStoreName = tl.SelectedStore.StoreName,
                            RatioSecondTofirst = tl.RatioSecondTofirst,
                            RatioThirdToSecond = tl.RatioThirdToSecond,
                            unit1 = tl.unit1,
                            unit2 = tl.unit2,
                            unit3 = tl.unit3,
                            SelectedFinalStore = new ClassFactorDetail.StoreProduct
                            {
                                Count = tl.SelectedStore.Count,
                                StoreID = tl.SelectedStore.StoreID,
                                StoreName = tl.SelectedStore?.StoreName
                            },
                            StroePr = tl.StroePr.Select(p => new ClassFactorDetail.StoreProduct
                            {
                                ColumnIsVisible = false,
                                Count = p.Count,
                                CountPishfactor = 0,
                                StoreID = p.StoreID,
                                StoreName = p.StoreName
                            }).ToList(),
                            lstUnit = new List<ClassFactorDetail.csSelectUnit>()
                            {
                                new ClassFactorDetail.csSelectUnit()
                                {
                                // The unit list holds only the first unit.
                                idUnit = tl.unit1,
                                unitTitle = mylstUnit.Where(p=>p.Unit_ID==tl.unit1).FirstOrDefault().Unit_Unit
                                }
                            },
                            selectUnit = new ClassFactorDetail.csSelectUnit()
                            {
                                idUnit = tl.unit1,
                                unitTitle = mylstUnit.Where(p => p.Unit_ID == tl.unit1).FirstOrDefault().Unit_Unit
                            },
                            DisplayCount = tl.ProduceDetail_Count
                        }).ToList();
                    // The new list replaces every earlier row, including rows the user has already
                    // filled.
                    grdFactor.ItemsSource = null;
                    grdFactor.ItemsSource = lstHavale;
                    // The total is recalculated from the imported DisplayCount values.
                    CalculateTotalCount();


                }
            }
        }
        #endregion کالاهای قطعه سازی

        #region جابجایی برای همه ردیف های هاوله برای یک انبار مشخص
        private void menuSetStoreToAllRowDestination_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdFactor.SelectedItem != null)
                {
                    winShowStorage win = new winShowStorage();
                    win.ShowDialog();
                    int storeid = win.storeID;                           
                    if (storeid > 0)
                    {
                        // Every row gets the chosen destination store. As with the source store,
                        // each row's StroePr must contain it.
                        for (int i = 0; i < lstHavale.Count; i++)
                        {
                            lstHavale[i].FinalStoreID = storeid;
                            lstHavale[i].SelectedFinalStore = new ClassFactorDetail.StoreProduct();
                            lstHavale[i].SelectedFinalStore.StoreName = lstHavale[i].StroePr.Where(w => w.StoreID == storeid).FirstOrDefault().StoreName;
                            lstHavale[i].SelectedFinalStore.StoreID = storeid;
                        }
                        grdFactor.ItemsSource = null;
                        grdFactor.ItemsSource = lstHavale;
                        grdFactor.Items.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion جابجایی برای همه ردیف های هاوله برای یک انبار مشخص

        #region فروش انبار
        private void miSaleFactor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The sale window is modal. Its lstTransfer and store combo are read after it
                // closes.
                Window win = new Window();
                win.Content = new DefinitionsWindows.fld_Storage.fld_Havale.ucStorageSaleFactor();
                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                win.ShowInTaskbar = true;
                win.ShowDialog();
                using (AccountingDataContextDataContext Context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    List<Unit> mylstUnit = Context.Units.ToList();
                    // Active stores are those whose recycle flag is null or false. The query is
                    // not materialized, so each name lookup below runs it again.
                    var StorageList = Context.Storages.Where(p => p.Storage_Receyle == null || p.Storage_Receyle == false);
                    List<ClassFactorDetail> lstTransfer = (win.Content as DefinitionsWindows.fld_Storage.fld_Havale.ucStorageSaleFactor).lstTransfer;
                    // A non-empty transfer list replaces every row now in the grid. An empty one
                    // leaves the grid unchanged.
                    if (lstTransfer.Count > 0)
                    {
                        lstHavale = new List<ClassFactorDetail>();
                        foreach (ClassFactorDetail item in lstTransfer)
                        {
                            // product can be null. The ratios and unit IDs below then fall back to
                            // 0.
                            Product product = Context.Products.Where(p => p.Product_ID == item.FactorDetail_ProductID).FirstOrDefault();
                            ClassFactorDetail newProject = new ClassFactorDetail();
                            newProject.FactorDetail_ProductID = item.FactorDetail_ProductID;
                            newProject.FactorDetail_ProductName = item.FactorDetail_ProductName;
                            newProject.FactorDetail_ProductCode = item.FactorDetail_ProductCode;
                            newProject.FactorDetail_ReferFactoDetailID = 41;
                            newProject.FactorDetail_Count = item.FactorDetail_Count;
                            newProject.DisplayCount = item.FactorDetail_Count;
                            newProject.FactorDetail_Unit = item.FactorDetail_Unit;
                            // FinalStoreID takes the sale row's own store, while
                            // SelectedFinalStore below uses the store chosen in the sale window's
                            // combo.
                            newProject.FinalStoreID = item.FactorDetail_StoreID;
                            newProject.FinalStoreName = (item.FactorDetail_StoreName);
                            newProject.RatioSecondTofirst = product?.Product_RatioSecondTofirst ?? 0;
                            newProject.RatioThirdToSecond = product?.Product_RatioThirdToSecond ?? 0;
                            newProject.unit1 = product?.Product_UnitFirst_ID ?? 0;
                            newProject.unit2 = product?.Product_UnitSecond ?? 0;
                            newProject.unit3 = product?.Product_UnitThird ?? 0;
                            // The smallest unit present is chosen: the third, else the second,
                            // else the first. Units 4, 7 and 0 give 7.
                            int smallestUnitID = (newProject.unit3 > 0 ? newProject.unit3 : newProject.unit2 > 0 ? newProject.unit2 : newProject.unit1) ?? 0;
                            ClassFactorDetail.StoreProduct sp = new ClassFactorDetail.StoreProduct();
                            // The destination store is the one chosen in the sale window's store
                            // combo, whose Tag holds the store ID. It is the same for every row.
                            int finalStoreID = int.Parse((win.Content as DefinitionsWindows.fld_Storage.fld_Havale.ucStorageSaleFactor).cmbStore.SelectedItem.CastTo<ComboBoxItem>().Tag.ToString());
                            // Stock of this product in the chosen store, or 0 when the store has
                            // no record for it.
                            sp.Count = Context.StoreProducts.Where(p => p.StoreProduct_ProductID == item.FactorDetail_ProductID && p.StoreProduct_StorageID == finalStoreID)?.FirstOrDefault()?.StoreProduct_Count ?? 0;
                            sp.StoreID = finalStoreID;
                            // The chosen store must be active, because its name is read from
                            // StorageList without a null check.
                            sp.StoreName = StorageList.Where(p => p.Storage_ID == finalStoreID).FirstOrDefault().Storage_Name;
                            newProject.SelectedFinalStore = sp;
                            // A left join lists every active store together with this product's
                            // stock there, using 0 where the store has none.
                            newProject.StroePr =
                                          (from s in Context.Storages.Where(q => q.Storage_Receyle == false || q.Storage_Receyle == null)
                                           join subgj in Context.StoreProducts.Where(q => q.StoreProduct_ProductID == item.FactorDetail_ProductID) on s.Storage_ID equals subgj.StoreProduct_StorageID into gj
                                           from subgj in gj.DefaultIfEmpty()
                                           select new ClassFactorDetail.StoreProduct
                                           {
                                               ColumnIsVisible = false,
                                               Count = subgj.StoreProduct_Count ?? 0,
                                               CountPishfactor = 0,
                                               StoreID = s.Storage_ID,
                                               StoreName = s.Storage_Name
                                           }).ToList();
                            // Only the smallest unit is offered. Its title is null when the ID is
                            // not in Units, for example 0 when the product has no units.
                            newProject.lstUnit = new List<ClassFactorDetail.csSelectUnit>()
                            {
                                new ClassFactorDetail.csSelectUnit()
                                {
                                    idUnit = smallestUnitID,
                                    unitTitle = mylstUnit.Where(p=>p.Unit_ID==smallestUnitID).FirstOrDefault()?.Unit_Unit
                                }
                            };
                            newProject.selectUnit = new ClassFactorDetail.csSelectUnit()
                            {
                                idUnit = smallestUnitID,
                                unitTitle = mylstUnit.Where(p => p.Unit_ID == smallestUnitID).FirstOrDefault()?.Unit_Unit
                            };
                            lstHavale.Add(newProject);
                        }
                        grdFactor.ItemsSource = null;
                        // Rebinding shows the new rows. Unlike btnProduceList_Click, the total box
                        // is not recalculated here.
                        grdFactor.ItemsSource = lstHavale;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        private void btnFile_Click(object sender, RoutedEventArgs e)
        {
            // The import window is modal, and its lstProduct is read after it closes.
            winInputRawData win = new winInputRawData();
            win.FontFamily = this.FontFamily;
            win.FontSize = this.FontSize;
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();

            // When products come back, rows without a product are removed and the converted rows
            // are added after the filled rows already in the list.
            if (win.lstProduct.Any())
            {
                //حذف ردیف خالی
                lstHavale.RemoveAll(w => w.FactorDetail_ProductID == 0);
                lstHavale.AddRange(win.Convert_Product_to_ClassFactorDetail(win.lstProduct));
                grdFactor.ItemsSource = null;
                grdFactor.ItemsSource = lstHavale;
                CalculateTotalCount();
            }
        }
        #region صدور حواله خروج انبار
        private void mnuHavaleOut_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RepositoryService service = new RepositoryService();

                // Unit titles for the loaded rows come from this list.
                var UnitList = service.GetUnit();

                Design.DefinitionsWindows.fld_Reports.fld_Store.ucReportEnterExitProduct uc = new Design.DefinitionsWindows.fld_Reports.fld_Store.ucReportEnterExitProduct(1, 35, 0);
                Window win = new Window()
                {
                    FontSize = Design.Classes.StaticVariable.mainWindows.FontSize,
                    FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily,
                    Content = uc,
                    WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen
                };

                win.ShowDialog();
                // Only a positive idHavaleSelect from the report control loads anything.
                if (uc.idHavaleSelect > 0)
                {
                    AccountingDataContext.Havale hav = new AccountingDataContext.Havale();
                    // GetHavaleFactor fills hav and replaces lstHavale through out parameters and
                    // reports whether the load succeeded.
                    bool isLoaded = LoadFactorItem.GetHavaleFactor(uc.idHavaleSelect, out hav, out lstHavale);
                    // Both a positive voucher ID and a successful load are needed before the rows
                    // are used.
                    if (hav.Havale_ID > 0 && isLoaded)
                    {
                        // Rows with nothing left to move are dropped.
                        lstHavale.RemoveAll(r => r.RemainCount <= 0);
                        foreach (var item in lstHavale)
                        {
                            // SelectedStore points at the row's source store entry in StroePr, or
                            // null when that store is not listed.
                            item.SelectedStore = item.StroePr.Where(w => w.StoreID == item.FactorDetail_StoreID).FirstOrDefault();
                            // The count to move starts at the displayed count.
                            item.FactorDetail_Count = item.DisplayCount;
                            item.lstUnit = new List<ClassFactorDetail.csSelectUnit>();
                            // Units are added in the order first, second, third, skipping zero
                            // IDs. Units 4, 0 and 9 give a list of 4 and 9 with 9 selected.
                            if(item.unit1 > 0)
                            {
                                item.lstUnit.Add(new ClassFactorDetail.csSelectUnit()
                                {
                                    idUnit = item.unit1,
                                    unitTitle = UnitList.Where(w => w.Unit_ID == item.unit1).Select(s => s.Unit_Unit).FirstOrDefault()
                                });
                            }
                            if(item.unit2 > 0)
                            {
                                item.lstUnit.Add(new ClassFactorDetail.csSelectUnit()
                                {
                                    idUnit = item.unit2,
                                    unitTitle = UnitList.Where(w => w.Unit_ID == item.unit2).Select(s => s.Unit_Unit).FirstOrDefault()
                                });
                            }

                            if(item.unit3 > 0)
                            {
                                item.lstUnit.Add(new ClassFactorDetail.csSelectUnit()
                                {
                                    idUnit = item.unit3,
                                    unitTitle = UnitList.Where(w => w.Unit_ID == item.unit3).Select(s => s.Unit_Unit).FirstOrDefault()
                                });
                            }

                            // The last unit added is selected, which is the smallest unit present.
                            if (item.lstUnit.Count > 0)
                                item.selectUnit = item.lstUnit[item.lstUnit.Count - 1];


                        }
                        //برای اینکه تاریخ درست نشان داده شود این کار  انجام شده است
                        dtpDate.SelectedDateTime = new DateTime(hav.Havale_Date?.Year ?? 0, hav.Havale_Date?.Month ?? 0, hav.Havale_Date?.Day ?? 0, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                        // Rebinding shows the loaded rows.
                        grdFactor.ItemsSource = null;
                        grdFactor.ItemsSource = lstHavale;
                        // After loading from an exit voucher, no rows can be added and products
                        // cannot be changed.
                        colAdd.Visibility = Visibility.Collapsed;
                        colPrCode.IsReadOnly = true;
                        colPrName.IsReadOnly = true;
                        // The exit voucher's description is copied into this screen's description
                        // box.
                        txtDesc.Text = hav.Havale_Description;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        /// <summary>
        /// Values 1 to 8 select an input for CalcForFactor. This screen passes only AvarezPer.
        /// </summary>
        private enum Percent_Amount_Factor
        {
            DisPer1 = 1,
            DisAmount1 = 2,
            DisPer2 = 3,
            DisAmount2 = 4,
            AvarezPer = 5,
            AvarezAmount = 6,
            TaxPer = 7,
            TaxAmount = 8,
        }
    }
}
