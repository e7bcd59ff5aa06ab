/*
 * Shows the lines of one currency order in a grid, lets the user enter a delivered count and a
 * store for each line, and records the delivery as a currency purchase. The constructor keeps the
 * order id, and LoadCurrencyOrder fills the grid from LoadOperation, which also returns
 * BaseCurrencyUnitID and TahvilFinish through out parameters. While editing, CellEditEnding caps
 * each count at the remaining amount, Enter walks to the next editable cell, and the store list or
 * the menu fills in stores. btnSave_Click checks the rows, asks for confirmation, works out the
 * cost, gets a new factor number, saves through the document engine, writes a log entry and closes
 * the window. Closing the date picker reloads the grid, so any counts already typed are lost.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Data.SqlClient;
using DataBase;
using DataBase.GetFromDatabase;
using System.Data.Linq;
using System.Data;
using AccountingDataContext;
using SharedDLL.TranslateLanguage.Classes;
using Design.Classes;
using DevExpress.Xpf.Core;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Repository;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_CurrencySale
{
    /// <summary>
    /// Interaction logic for winDeliverOrder.xaml
    /// </summary>
    public partial class winDeliverOrder : Window
    {
        csLanguageManage Lang = new csLanguageManage();

        /// <summary>
        /// The order id must be set before LoadCurrencyOrder runs, because the grid query reads it.
        /// The date starts at now and is replaced by SharedClassStatic.OperationDatetime when that
        /// is set.
        /// </summary>
        public winDeliverOrder(int? _idCurrencyOrder)
        {
            idCurrencyOrder = _idCurrencyOrder;
            InitializeComponent();
            LoadCurrencyOrder();
            this.FontSize = StaticVariable.mainWindows.FontSize;
            this.FontFamily = StaticVariable.mainWindows.FontFamily;
            dtpDate.SelectedDateTime = DateTime.Now;
            if (SharedClassStatic.OperationDatetime != null)
                dtpDate.SelectedDateTime = (DateTime)SharedClassStatic.OperationDatetime;
            lstCurrUnit = reposit.GetCurrencyUnit();
        }
        AccountingDataContext.CurrencyOrder OrderCurrency;
        int? idCurrencyOrder = null;
        int BaseCurrencyUnitID = 0;
        /// <summary>
        /// Currency units fetched from the repository at the end of the constructor.
        /// </summary>
        List<CurrencyUnit> lstCurrUnit;
        /// <summary>
        /// Passed as it is to SaveCurrencyBuy; nothing in this window adds items to it.
        /// </summary>
        List<csPrimeryFloatCodingDetail> lstfload = new List<csPrimeryFloatCodingDetail>();
        RepositoryService reposit = new RepositoryService();
        GetCurrencyorderLoad LoadOperation = new GetCurrencyorderLoad();
        /// <summary>
        /// Filled by the grid load through an out parameter, together with BaseCurrencyUnitID.
        /// </summary>
        bool TahvilFinish = true;
        /// <summary>
        /// Rebuilds the grid for idCurrencyOrder and then puts the first row's deliver-count cell
        /// into edit mode.
        /// </summary>
        private void LoadCurrencyOrder()
        {
            try
            {
                grdOrderDetail.ItemsSource = null;

                // The fill is always called with DateTime.MaxValue, not with the date chosen in
                // dtpDate.
                DateTime DocumentDate = DateTime.MaxValue;

                grdOrderDetail.ItemsSource =LoadOperation.Load_winDeliverOrderFill(DocumentDate,idCurrencyOrder,out BaseCurrencyUnitID,out TahvilFinish);
                grdOrderDetail.SelectedIndex = 0;

                // BeginInvoke queues the focus and BeginEdit on the dispatcher, so they run after
                // this call returns and the grid has taken the new rows.
                this.Dispatcher.BeginInvoke((Action)(() =>
                {
                    grdOrderDetail.CurrentCell = new DataGridCellInfo(grdOrderDetail.SelectedItem, colDeliverCount);
                    grdOrderDetail.Focus();
                    grdOrderDetail.BeginEdit();
                }));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Checks run in this order: a date is set, every delivered line has a store, and no line
        /// has a zero fee. The fee check covers all lines, including lines not being delivered. Any
        /// failed check shows an error and saves nothing.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                decimal? CurrencyUnitPrice = 0;
                if (dtpDate.SelectedDateTime == null)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseEnterDates", "تاریخ را وارد کنید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                if ((grdOrderDetail.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>).Any(a => a.DeliverCount > 0 && (a.FactorDetail_StoreID == null || a.FactorDetail_StoreID == 0)))
                {
                   SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.GoodsAreDeliveredWarehouse", "کالاهای تحویلی باید دارای انبار باشند"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                if ((grdOrderDetail.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>).Any(a => a.FactorDetail_Fee == 0))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DeliveredProductsMustHavePrice", "مبلغ فی کالاهای تحویلی نمی تواند صفر باشند"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // Only lines with a positive DeliverCount go into the saved document.
                List<ClassFactorDetail> details = (grdOrderDetail.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>).Where(a => a.DeliverCount > 0).ToList();

                // If no line is delivered, or the user answers No, the method ends without a
                // message.
                if ((grdOrderDetail.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>).Any(a => a.DeliverCount > 0)
                    && SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantBuyCurrencyShallRecorded", "آیا میخواهید خرید ارزی ثبت گردد؟"), "", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // Loads the order and its currency unit price through an out parameter. A null
                    // price is treated as 1, both in the cost and in the save call.
                    CurrencyOrder OrderCurr = LoadOperation.Load_OrderCurrency_Deliver(idCurrencyOrder, out CurrencyUnitPrice);
                    // The cost multiplies FeeLastUnit by DeliverCount, then by the unit price.
                    // For example, lines of 10×3 and 5×2 at a unit price of 2 give (30+10)×2 = 80.
                    decimal CurnCost = details.Sum(s => s.FeeLastUnit * (s.DeliverCount)) *(CurrencyUnitPrice??1);

                    // CountType is 1 while any line still has a remainder after this delivery, and
                    // 2 when this delivery clears every line. For example, remain 5/deliver 5 and
                    // remain 3/deliver 1 leave 3-1=2, so CountType is 1.
                    int CountType = 1;
                    if ((grdOrderDetail.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>).Any(a => a.RemainCount - a.DeliverCount > 0))
                   CountType = 1;
                    else
                        CountType = 2;

                    decimal FlashNumber = 0;
                    // The factor number for the new purchase comes from LoadOperation before the
                    // save.
                    FlashNumber = LoadOperation.Load_Delever_FactorNum();

                    int DocumentId;
                    // SaveCurrencyBuy returns the accounting document number, and a value above
                    // zero is read as success. DocumentId is returned separately and goes into the
                    // log.
                    decimal DocRes = new  SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteCurrency().SaveCurrencyBuy(lstfload,FlashNumber,CountType,OrderCurr.CurrencyOrder_ID,
                        (DateTime)dtpDate.SelectedDateTime, txtDescription.Text,details,CurrencyUnitPrice??1,CurnCost,out DocumentId);
                    if (DocRes > 0)
                    {
                        // The log entry ties the new document id to the factor number.
                        new DataBase.ClassSettings().SaveLog(567, DocumentId, FlashNumber,null,null,null,null);

                        // The "#.##" format prints whole numbers without decimals, so a factor
                        // number of 125 shows as 125.
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.BuyCurrencyIssue","خرید ارزی شماره")+" " + FlashNumber.ToString("#.##") + " "+ Lang.ChangLanguage("Message.WasRecorded","ثبت شد")+" ("+Lang.ChangLanguage("Message.AccountingDocumentNumber", "شماره سند حسابداری") + " = ) " + DocRes.ToString("#.##"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Returns true when any delivered product has an active cost entry on this order dated
        /// after the chosen date. An entry is active when its recycle flag is false or null. Costs
        /// are joined to the order details to get the product id. The list is read once and then
        /// filtered in memory for each detail. If an exception occurs, it is reported and the
        /// method returns false.
        /// </summary>
        private bool is_Deliver_After_AllCost(List<ClassFactorDetail> details)
        {
            try
            {
                using (var _context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var ListCostCurrency = (from c in _context.CostCurrencies
                                            where c.CostCurrency_OrderID == idCurrencyOrder
                                            join od in _context.CurrencyOrderDetails
                                            on c.CostCurrency_OrderDetailID equals od.CurrencyOrderDetail_ID
                                            where c.CostCurrency_Recycle == false || c.CostCurrency_Recycle == null
                                            select new { c, od }
                                      ).ToList();


                    foreach (ClassFactorDetail item in details)
                    {
                        if (ListCostCurrency.Where(p => p.od.CurrencyOrderDetail_ProductID == item.FactorDetail_ProductID && p.c.CostCurrency_Date > dtpDate.SelectedDateTime).Any())
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return false;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Asks for confirmation before closing. Answering No leaves the window and its edits
            // as they are.
            if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Focuses the store list and selects its first entry. Changing the selection from -1 to 0
        /// raises SelectionChanged, which gives that store to the current grid row.
        /// </summary>
        private void lsvStore_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                ((ListView)sender).Focus();
                if (((ListView)sender).Items.Count > 0)
                    ((ListView)sender).SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Copies the chosen store's id and name onto the row selected in the grid. Index -1,
        /// meaning nothing is selected, is ignored.
        /// </summary>
        private void lsvStore_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (((ListView)sender).SelectedIndex > -1)
                {
                    (grdOrderDetail.SelectedItem as ClassFactorDetail).FactorDetail_StoreID = ((((ListView)sender).SelectedItem as ClassFactorDetail.StoreProduct).StoreID);
                    (grdOrderDetail.SelectedItem as ClassFactorDetail).FactorDetail_StoreName = (((ListView)sender).SelectedItem as ClassFactorDetail.StoreProduct).StoreName;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the store combo's drop-down as soon as it loads, so picking a store takes one
        /// click.
        /// </summary>
        private void cmbStorage_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                ((ComboBox)sender).IsDropDownOpen = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Ends the cell edit with CancelEdit once the combo's list closes.
        /// </summary>
        private void cmbStorage_DropDownClosed(object sender, EventArgs e)
        {
            grdOrderDetail.CancelEdit();
        }

        /// <summary>
        /// Only deliver-count edits are checked. If DeliverCount is greater than RemainCount, an
        /// error is shown and the count is reset to 0. For example, remain 4 and deliver 6 gives 0.
        /// A null RemainCount makes the comparison false, so no reset happens.
        /// </summary>
        private void grdOrderDetail_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                if (grdOrderDetail.SelectedItem != null
                    && e.Column == colDeliverCount
                    && (grdOrderDetail.SelectedItem as ClassFactorDetail).DeliverCount > (grdOrderDetail.SelectedItem as ClassFactorDetail).RemainCount)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.RemainingNumberCantBeDelivered", "تعداد تحویلی نمی تواند بیشتر از باقیمانده باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    (grdOrderDetail.SelectedItem as ClassFactorDetail).DeliverCount = 0;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void grdOrderDetail_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter is marked handled so the grid's own move-down does not also run.
                if (e.Key == Key.Return)
                {
                    GoToNextCell();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Moves by DisplayIndex, not by collection order. Collapsed or read-only columns are
        /// passed over by setting them as current and calling again. The recursion stops at the
        /// last display column. On the last row it goes back to column 0 without editing. On any
        /// other row it moves to the next row at display index 2 and starts editing.
        /// </summary>
        void GoToNextCell()
        {
            try
            {
                if (grdOrderDetail.SelectedItem != null && grdOrderDetail.CurrentCell != null)
                {
                    int FirstIndex = colDeliverCount.DisplayIndex;
                    int ColumnCount = grdOrderDetail.Columns.Count;
                    if (grdOrderDetail.CurrentCell.Column.DisplayIndex < ColumnCount - 1)
                    {
                        int Nextindex = grdOrderDetail.CurrentCell.Column.DisplayIndex + 1;
                        // For example, with 6 columns and the current cell at display index 3, a
                        // read-only column at 4 is skipped and editing starts at 5.
                        DataGridColumn DG = grdOrderDetail.Columns.Where(w => w.DisplayIndex == Nextindex).FirstOrDefault();
                        if (DG.Visibility == Visibility.Collapsed || DG.IsReadOnly == true)
                        {
                            grdOrderDetail.CurrentCell = new DataGridCellInfo(grdOrderDetail.SelectedItem, DG);
                            GoToNextCell();
                        }
                        else
                        {
                            grdOrderDetail.CurrentCell = new DataGridCellInfo(grdOrderDetail.SelectedItem, DG);
                            grdOrderDetail.Focus();
                            grdOrderDetail.BeginEdit();
                        }
                    }
                    else
                    {
                        if (grdOrderDetail.SelectedIndex == grdOrderDetail.Items.Count - 1)
                        {
                            grdOrderDetail.CurrentCell = new DataGridCellInfo(grdOrderDetail.SelectedItem, grdOrderDetail.Columns[0]);
                            grdOrderDetail.Focus();
                        }
                        else
                        {
                            grdOrderDetail.SelectedIndex = grdOrderDetail.SelectedIndex + 1;
                            DataGridColumn DG2 = grdOrderDetail.Columns.Where(w => w.DisplayIndex == 2).FirstOrDefault();
                            grdOrderDetail.CurrentCell = new DataGridCellInfo(grdOrderDetail.SelectedItem, DG2);
                            grdOrderDetail.Focus();
                            grdOrderDetail.BeginEdit();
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
        /// Reloads the grid from the database, replacing the list and any counts or stores entered
        /// so far.
        /// </summary>
        private void dtpDate_DropDownClosed(object sender, RoutedEventArgs e)
        {
            LoadCurrencyOrder();
        }

        /// <summary>
        /// A line whose remainder equals its full count delivers the full count. A line whose
        /// remainder is smaller delivers the remainder. Lines with a larger or null remainder keep
        /// their current DeliverCount.
        /// </summary>
        private void btnDeliveryAllProducts_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<ClassFactorDetail> LstFactorDetail = grdOrderDetail.ItemsSource as List<ClassFactorDetail>;
                foreach (ClassFactorDetail item in LstFactorDetail)
                {
                    if (item.FactorDetail_Count == item.RemainCount)
                    {
                        item.DeliverCount = item.FactorDetail_Count;
                    }
                    else if (item.RemainCount < item.FactorDetail_Count)
                    {
                        item.DeliverCount = item.RemainCount ?? 0;
                    }
                }
                // Setting ItemsSource to null and back makes the grid rebuild its rows, so the new
                // counts appear.
                grdOrderDetail.ItemsSource = null;
                grdOrderDetail.ItemsSource = LstFactorDetail;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// A selected row is needed only to open the picker. The chosen store is then given to
        /// every line that has no store (null or 0), not just the selected line. A store id of 0 or
        /// less from the dialog changes nothing.
        /// </summary>
        private void mnuSelectStorage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<ClassFactorDetail> LstFactorDetail = grdOrderDetail.ItemsSource as List<ClassFactorDetail>;
                if (grdOrderDetail.SelectedItem != null)
                {
                    DefinitionsWindows.fld_Produce.fld_registernew.winShowStorage w = new DefinitionsWindows.fld_Produce.fld_registernew.winShowStorage();
                    w.ShowDialog();
                    int IDStorage = w.storeID;
                    if (IDStorage > 0)
                    {
                        for (int i = 0; i < LstFactorDetail.Count; i++)
                        {
                            if (LstFactorDetail[i].FactorDetail_StoreID == null || LstFactorDetail[i].FactorDetail_StoreID == 0)
                            {
                                LstFactorDetail[i].FactorDetail_StoreID = IDStorage;
                                LstFactorDetail[i].SelectedStore = new ClassFactorDetail.StoreProduct();
                                // The display name is looked up in that line's own StroePr list by
                                // the chosen id.
                                LstFactorDetail[i].SelectedStore.StoreName = LstFactorDetail[i].StroePr.Where(p => p.StoreID == IDStorage).FirstOrDefault().StoreName;
                                LstFactorDetail[i].SelectedStore.StoreID = IDStorage;
                            }
                        }
                        grdOrderDetail.ItemsSource = LstFactorDetail;
                        // Items.Refresh redraws the rows, because the same list instance is
                        // assigned again.
                        grdOrderDetail.Items.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
