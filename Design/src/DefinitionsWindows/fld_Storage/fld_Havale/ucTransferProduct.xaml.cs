/*
 * Creates, views, edits, deletes and prints a stock transfer between a delivering party and a
 * receiving party. Each transfer is stored as a pair of Havale records that share one fish number
 * and one converted detail list: ReferID 34 for the delivering customer and 35 for the receiving
 * one. Rows are ClassFactorDetail objects held in lstTransfer, and the grid is rebound to that
 * list after every change so it redraws. The constructor chosen sets the mode: new (HavaleID 0),
 * view (HavaleID set and loaded at once) or edit (isEdit, loaded later by fish number or search).
 * Reads go through HavaleAndStoreLoad, and writes go through InsertEditHavaleAndStore.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Design.Classes;
using Design.DefinitionsWindows.fld_Definitions.fld_People;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using Design.DefinitionsWindows.fld_Reports.fld_Store;
using AccountingDataContext;
using DataBase;
using DataBase.GetFromDatabase;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;
namespace Design.DefinitionsWindows.fld_Storage.fld_Havale
{
    /// <summary>
    /// Interaction logic for ucTransferProduct.xaml
    /// </summary>
    public partial class ucTransferProduct : UserControl
    {
         #region declare
        /// <summary>
        /// Never reassigned in this class, so PrintHavale always maps it to access option 619.
        /// </summary>
        int ReferID = 38;

        /// <summary>
        /// Only the havale member is used here, as the mode passed to
        /// ClassFactorDetail.CalcForFactor when a row's unit drop-down closes.
        /// </summary>
        private enum Percent_Amount_Factor {DisPer1 = 1,DisAmount1 = 2,DisPer2 = 3,DisAmount2 = 4,AvarezPer = 5,AvarezAmount = 6,TaxPer = 7,TaxAmount = 8,havale = 9 };
        /// <summary>
        /// The stored pair filled by LoadTransfer: havaleEnter is the record EditTransfer rewrites
        /// with ReferID 34 and havaleExit the one it rewrites with 35. Both stay null in new mode,
        /// so EditTransfer and DeleteTransfer depend on a transfer having been loaded first.
        /// </summary>
        AccountingDataContext.Havale havaleEnter;
        AccountingDataContext.Havale havaleExit;
        /// <summary>
        /// Unit lookup table read once per constructor and used to turn unit IDs into titles when a
        /// product is picked.
        /// </summary>
        private List<Unit> lstUnits = new List<Unit>();
        RepositoryService reposit = new RepositoryService();
        HavaleAndStoreLoad LoadOperation = new HavaleAndStoreLoad();
        /// <summary>
        /// Backing list for grdHavaleDetail. Row edits change its items in place, and the grid is
        /// rebound to it instead of being refreshed item by item.
        /// </summary>
        List<ClassFactorDetail> lstTransfer = new List<ClassFactorDetail>();
        /// <summary>
        /// Non-zero only in view mode. AddNewRow does nothing unless it is 0, and the Save and
        /// Print shortcuts check it to keep a viewed transfer read-only.
        /// </summary>
        int HavaleID = 0;
        bool isEdit = false;
        /// <summary>
        /// Count returned by the unit dialog. unit_Closing copies it to the row only when it is
        /// greater than 0, so the starting value of 1 always overwrites a row's count until the
        /// dialog sets another value.
        /// </summary>
        private decimal MegdarKala = 1;
        /// <summary>
        /// Index of the grid row being edited, shared between unit_Closing and the rebinding that
        /// follows it.
        /// </summary>
        int select = 0;
        string unit = "";
        /// <summary>
        /// Cleared by LoadTransfer when either stored record is dated before the last edited
        /// operation. EditTransfer and DeleteTransfer both refuse to run while it is false.
        /// </summary>
        bool UserCanEdit_op464 = true;

        csLanguageManage Lang = new csLanguageManage();
         #endregion
        /// <summary>
        /// Helper instance used only for the row recalculation in cmbUnit_DropDownClosed.
        /// </summary>
        ClassFactorDetail fdClass = new ClassFactorDetail();
        /// <summary>
        /// Print-file category passed to GetPrintFile when both print drop-downs are built.
        /// </summary>
        int atf = 22;  //حواله
        /// <summary>
        /// New-transfer mode: shows one empty row, proposes the next fish number and applies the
        /// back-dating limit.
        /// </summary>
        public ucTransferProduct()
        {
            InitializeComponent();
            lstUnits = reposit.GetUnit();

            AddNewRow();
            // Display only. SaveTransfer reads a fresh number from GetFishID at save time rather
            // than parsing this text, so the number saved can differ if another transfer was saved
            // in the meantime.
            txtFishID.Text = GetFishID().ToString("0.##");
            dtpDate.Focus();
            CheckMinDateSabt();
        }
        /// <summary>
        /// View mode for one stored transfer: loads it at once and hides the save buttons, leaving
        /// only plain print.
        /// </summary>
        public ucTransferProduct(int _idHavale)
        {
            // HavaleID is set before the grid exists so AddNewRow, reached through the grid's key
            // handlers, already knows rows may not be added.
            HavaleID = _idHavale;
            InitializeComponent();
            lstUnits = reposit.GetUnit();
            LoadTransfer(_idHavale);
            btnSaveClose.Visibility = Visibility.Collapsed;
            btnSaveNext.Visibility = Visibility.Collapsed;
            splbtnPrint.Visibility = Visibility.Collapsed;
            btnPrint.Visibility = Visibility.Visible;

        }
        /// <summary>
        /// Edit mode: opens empty with an editable fish box and search, edit, edit-print and delete
        /// buttons. The transfer is loaded later through txtFishID_KeyUp or btnSearch_Click.
        /// </summary>
        public ucTransferProduct(bool _isEdit) // for edit
        {
            isEdit = _isEdit;
            InitializeComponent();
            lstUnits = reposit.GetUnit();
            btnSaveClose.Visibility = Visibility.Collapsed;
            btnSaveNext.Visibility = Visibility.Collapsed;
            splbtnPrint.Visibility = Visibility.Collapsed;
            btnEdit.Visibility = Visibility.Visible;
            splbtnEditPrint.Visibility = Visibility.Visible;
            btnDelete.Visibility = Visibility.Visible;
            btnSearch.Visibility = Visibility.Visible;
            txtFishID.IsReadOnly = false;
        }
        /// <summary>
        /// Limits how far back the date picker may go when user option 409 is on, and tells the
        /// user the earliest allowed date.
        /// </summary>
        void CheckMinDateSabt()
        {
            ClassUserOptions option = new ClassUserOptions();
            if (option.CheckOption_BooleanValue(409, null))
            {
                // The option's decimal value is read as a number of days, with its fractional part
                // dropped toward zero. For example, 7.9 becomes -7.9, which truncates to -7, so
                // MinDate is now minus 7 days and keeps the current time of day.
                decimal value = new DataBase.Class.ClassUserOptions().CheckOption_DecimalValue(409);
                decimal minus = value * -1;
                dtpDate.MinDate = DateTime.Now.AddDays((int)System.Math.Truncate(minus));
                dtpDate.ToolTip = Lang.ChangLanguage("Message.AccessDenaiToFactorBeforDate", "امکان ثبت حواله تا قبل از تاریخ") + " " + dtpDate.MinDate.ToShortDateString() + " " + Lang.ChangLanguage("Message.There", "وجود ندارد");
                csAsanMessageBox.ShowBaloon(Lang.ChangLanguage("Message.AccessDenaiToFactorBeforDate", "امکان ثبت حواله تا قبل از تاریخ") + " " + dtpDate.MinDate.ToShortDateString() + " " + Lang.ChangLanguage("Message.There", "وجود ندارد"), "");
            }
        }

        /// <summary>
        /// Fills the form from a stored transfer: rows, both Havale records, both parties,
        /// description, fish number and date. It also works out whether the user may still edit or
        /// delete the transfer.
        /// </summary>
        private void LoadTransfer(int idHavale)
        {
             try
            {
                int? _Havale1_CustomerID = 0; int? _Havale2_CustomerID = 0; int? userSet = 0; string description = ""; string fish = "";
                DateTime HavaleDate = DateTime.Now;
                AccountingDataContext.Havale enter = null, exit = null;
                grdHavaleDetail.ItemsSource = null;

                // The current party IDs go in, using 0 when a search control or its customer is
                // null. The ref arguments come back filled, and userSet tells which of the two
                // returned customer IDs belongs to which side.
                lstTransfer = LoadOperation.Load_Havale_Transfer(idHavale, lstUnits, DeliveryCustomer?.CustomerCode?.Customer_ID ?? 0, ReciveCustomer?.CustomerCode?.Customer_ID ?? 0, ref enter, ref exit
                    , ref _Havale1_CustomerID, ref _Havale2_CustomerID, ref description, ref fish, ref HavaleDate, ref userSet);
                grdHavaleDetail.ItemsSource =lstTransfer;
                havaleEnter = enter;
                havaleExit = exit;
                // The edit lock is reset for each load. A null last-edit date leaves editing
                // allowed. Otherwise, if either record is dated before it, the whole transfer is
                // locked.
                UserCanEdit_op464 = true;
                DateTime? lastEditedFactorDate = new GetFactorForLoad().GetLastEditOperation();
                if (lastEditedFactorDate != null)
                {
                    if (havaleEnter.Havale_Date < lastEditedFactorDate)
                    {
                        UserCanEdit_op464 = false;
                    }
                    if (havaleExit.Havale_Date < lastEditedFactorDate)
                    {
                        UserCanEdit_op464 = false;
                    }

                }


                // When userSet is 34, the first returned customer is the deliverer; otherwise the
                // second one is. The label falls back to an empty string when no matching customer
                // is found in the search control's list.
                DeliveryCustomer.CustomerCode = userSet == 34 ? DeliveryCustomer.lstAllCustomer.Where(w => w.Customer_ID == _Havale1_CustomerID).FirstOrDefault() : DeliveryCustomer.lstAllCustomer.Where(w => w.Customer_ID == _Havale2_CustomerID).FirstOrDefault();
                ReciveCustomer.CustomerCode = userSet == 35 ? DeliveryCustomer.lstAllCustomer.Where(w => w.Customer_ID == _Havale1_CustomerID).FirstOrDefault() : ReciveCustomer.lstAllCustomer.Where(w => w.Customer_ID == _Havale2_CustomerID).FirstOrDefault();

                DeliveryCustomer.lblSEarchPersonDef.Text = DeliveryCustomer.CustomerCode != null ?
                DeliveryCustomer.CustomerCode.Name + " " +
                DeliveryCustomer.CustomerCode.Family + " " +
                DeliveryCustomer.CustomerCode.Code : "";


                ReciveCustomer.lblSEarchPersonDef.Text = ReciveCustomer.CustomerCode != null ?
                ReciveCustomer.CustomerCode.Name + " " +
                ReciveCustomer.CustomerCode.Family + " " +
                ReciveCustomer.CustomerCode.Code : "";
                // Index 1 is the entry meaning a chosen customer. SaveTransfer and EditTransfer
                // reject index 0 or below, and index 2 opens new-customer entry through
                // SelectionChanged.
                cmbDelivery.SelectedIndex = 1;
                cmbReciver.SelectedIndex = 1;

                txtDescription.Text = description;
                txtFishID.Text = fish;

                dtpDate.SelectedDateTime = HavaleDate;
                // Called by hand so the debtor and creditor counts of every loaded row are
                // refilled for the parties just set. Both handlers ignore their sender and
                // arguments.
                cmbDelivery_DropDownClosed(null, null);
                cmbReciver_DropDownClosed(null, null);
            }
            catch (Exception ex)
            {
              ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Appends an empty row, and only in new mode (HavaleID 0). Once rows exist, the previous
        /// last row's visible flag is collapsed, so only the newest row keeps it; DeleteRow
        /// restores it on the new last row.
        /// </summary>
        private void AddNewRow()
       {
            try
            {
                if (HavaleID == 0)
                {
                    if (grdHavaleDetail.Items.Count > 0)
                    {
                        // Count - 2 is the row that was last before this Add, because Count has
                        // just grown by one.
                        lstTransfer.Add(new ClassFactorDetail());
                        lstTransfer[lstTransfer.Count - 2].visible = Visibility.Collapsed;
                        grdHavaleDetail.CancelEdit();
                        // Clearing ItemsSource first forces the grid to regenerate every row from
                        // lstTransfer, since the plain List raises no change notifications.
                        grdHavaleDetail.ItemsSource = null;
                        grdHavaleDetail.ItemsSource = lstTransfer;
                        grdHavaleDetail.Focus();
                        grdHavaleDetail.SelectedIndex = grdHavaleDetail.Items.Count - 1;

                        // Deferred so it runs after the grid has built its rows for the new
                        // source. It then puts the new last row's cell at display index 2 into
                        // edit mode.
                        Dispatcher.BeginInvoke((Action)(() =>
                        {
                            grdHavaleDetail.CurrentCell = new DataGridCellInfo(grdHavaleDetail.SelectedItem, grdHavaleDetail.Columns.Where(w => w.DisplayIndex == 2).FirstOrDefault());
                            grdHavaleDetail.Focus();
                            grdHavaleDetail.BeginEdit();
                        }));
                    }
                    else
                    {
                        // First row, or the grid is empty: only add and bind, with no focus or
                        // edit moved.
                        lstTransfer.Add(new ClassFactorDetail());
                        grdHavaleDetail.ItemsSource = lstTransfer;
                    }
                }
            }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");
                }
       }
        /// <summary>
        /// Sets the row's 1-based number from its container index each time WPF prepares the row,
        /// so numbers follow deletions and rebinds.
        /// </summary>
        private void grdHavaleDetail_LoadingRow_1(object sender, DataGridRowEventArgs e)
        {
            (e.Row.Item as ClassFactorDetail).row = e.Row.GetIndex() + 1;
        }
        /// <summary>
        /// Editing a cell opens a helper depending on the column. Product columns open product
        /// search, the count column opens the multi-unit dialog, and the debtor and creditor
        /// columns are skipped.
        /// </summary>
        private void grdHavaleDetail_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                // The search dialog is modal. The chosen product is applied in Product_Closing
                // while the dialog closes, before ShowDialog returns.
                if (e.Column == colProductCode || e.Column == colProductName)
                {
                    winSearchProduct productList = new winSearchProduct(0, false, 0, true, true, false);
                    productList.Closing += Product_Closing;
                    productList.ShowDialog();
                    // Stores the search dialog's final size under grid-setting key 89.
                    new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(productList.Width), Convert.ToInt32(productList.Height), 89);
                }
                // The dialog opens only when at least two of the row's three unit IDs are
                // non-zero. A single-unit product is edited directly in the cell.
                if (e.Column == colCount)
                {
                    if (grdHavaleDetail.SelectedItem != null)
                    {
                        if ((e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit2 != 0 ||
                    (e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0
                    || (e.Row.Item as ClassFactorDetail).unit2 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0 ||
                     (e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit2 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0)
                        {
                            WinUnitProductxaml unitproduct = new WinUnitProductxaml((e.Row.Item as ClassFactorDetail));
                            unitproduct.ShowDialog();
                            // txtSumAll must hold an integer; otherwise int.Parse throws and the
                            // catch below reports it, leaving the row unchanged.
                            MegdarKala = int.Parse(unitproduct.txtSumAll.Text);
                            unitproduct.Closing += unit_Closing;
                            // Called directly to copy MegdarKala and the unit title into the row
                            // and rebind the grid.
                            unit_Closing(null, null);
                        }

                    }
                }
                else if (e.Column == colDebtor || e.Column == colCreditor)
                {
                    // These columns show stock figures and are not typed in, so editing one moves
                    // the cursor on.
                    GoToNextCell();
                }
               
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Applies the product picked in the search dialog to the selected row. It fills the
        /// product's units and default unit, loads the parties' counts for it, then moves the edit
        /// to display index 4.
        /// </summary>
        private void Product_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                csProduct pro = (sender as winSearchProduct).SearchProduct.SelectedProduct;
                // This local list shadows the lstUnits field and is re-read from the repository on
                // each pick.
                List<Unit> lstUnits = new List<Unit>();
                lstUnits = reposit.GetUnit();
                if (pro != null)
                {
                    long isTranslate = pro.Product_Code ?? 0;
                    // The condition is true for product codes 999123, 999140 and 999141. Those
                    // products are refused with a warning, and the row is left as it was.
                    if (!(isTranslate != 999123 && isTranslate != 999140) || isTranslate == 999141)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.ThisProductNotTranslate", "کالای مورد نظر قابل جابجایی نمی باشد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                    int grdHavale_Index = grdHavaleDetail.SelectedIndex;

                    // Product_Havale_Close returns the list with the product applied at
                    // grdHavale_Index. It is reassigned here before the unit fields below are set
                    // on the same index.
                    lstTransfer = LoadOperation.Product_Havale_Close( lstTransfer, grdHavale_Index, pro);

                    lstTransfer[grdHavale_Index].unit1 = pro.Product_UnitFirst_ID ?? 0;
                    lstTransfer[grdHavale_Index].unit2 = pro.Product_UnitSecond ?? 0;
                    lstTransfer[grdHavale_Index].unit3 = pro.Product_UnitThird ?? 0;
                    lstTransfer[grdHavale_Index].FactorDetail_ProductID = pro.Product_ID;
                    // The unit choices are rebuilt in the order unit1, unit2, unit3, with zero IDs
                    // skipped. Each title comes from the unit table and is null when the ID is not
                    // found there.
                    lstTransfer[grdHavale_Index].lstUnit = new List<ClassFactorDetail.csSelectUnit>();
                    if (lstTransfer[grdHavale_Index].unit1 != 0)
                        lstTransfer[grdHavale_Index].lstUnit
                            .Add(new ClassFactorDetail.csSelectUnit
                            {
                                idUnit = lstTransfer[grdHavale_Index].unit1,
                                unitTitle = lstUnits.Where(w => w.Unit_ID == lstTransfer[grdHavale_Index].unit1).Select(s => s.Unit_Unit).FirstOrDefault()
                            });
                    if (lstTransfer[grdHavale_Index].unit2 != 0)
                        lstTransfer[grdHavale_Index].lstUnit
                          .Add(new ClassFactorDetail.csSelectUnit
                          {
                              idUnit = lstTransfer[grdHavale_Index].unit2,
                              unitTitle = lstUnits.Where(w => w.Unit_ID == lstTransfer[grdHavale_Index].unit2).Select(s => s.Unit_Unit).FirstOrDefault()
                          });
                    if (lstTransfer[grdHavale_Index].unit3 != 0)
                        lstTransfer[grdHavale_Index].lstUnit
                          .Add(new ClassFactorDetail.csSelectUnit
                          {
                              idUnit = lstTransfer[grdHavale_Index].unit3,
                              unitTitle = lstUnits.Where(w => w.Unit_ID == lstTransfer[grdHavale_Index].unit3).Select(s => s.Unit_Unit).FirstOrDefault()
                          });

                    // A stored default unit index is used when it is set, is not -1 and is within
                    // range. For units 5, 8 and 0 with default 0, the list is [5, 8] and unit 5 is
                    // chosen; with default 3 the code falls through to the rule below.
                    if (pro.Product_DefaultUnitShow != null && pro.Product_DefaultUnitShow != -1 && lstTransfer[grdHavale_Index].lstUnit.Count > (pro.Product_DefaultUnitShow ?? -1))
                    {
                        lstTransfer[grdHavale_Index].selectUnit = lstTransfer[grdHavale_Index].lstUnit[(pro.Product_DefaultUnitShow ?? -1)];
                    }
                    else
                    {
                        // Without a usable default, the last unit in the list is chosen when a
                        // second or third unit exists. For units 5, 8 and 0 that is unit 8. A
                        // product with only unit1 gets that unit.
                        if (lstTransfer[grdHavale_Index].unit3 != 0)
                            lstTransfer[grdHavale_Index].selectUnit = lstTransfer[grdHavale_Index].lstUnit[lstTransfer[grdHavale_Index].lstUnit.Count - 1];
                        else if (lstTransfer[grdHavale_Index].unit2 != 0)
                            lstTransfer[grdHavale_Index].selectUnit = lstTransfer[grdHavale_Index].lstUnit[lstTransfer[grdHavale_Index].lstUnit.Count - 1];
                        else if (lstTransfer[grdHavale_Index].unit1 != 0)
                            lstTransfer[grdHavale_Index].selectUnit = lstTransfer[grdHavale_Index].lstUnit[0];
                    }
                    unit = lstTransfer[grdHavale_Index].selectUnit != null ? lstTransfer[grdHavale_Index].selectUnit.unitTitle : "";

                    // Stock counts are looked up only for a party that is chosen and has a
                    // positive ID. Otherwise they keep whatever Product_Havale_Close left in the
                    // row.
                    if (DeliveryCustomer.CustomerCode != null && DeliveryCustomer.CustomerCode.Customer_ID > 0)
                    {
                        lstTransfer[grdHavale_Index].DebtorCount = LoadOperation.Load_Bedehkar_Havale_Detail_Transfer( DeliveryCustomer.CustomerCode.Customer_ID, lstTransfer[grdHavale_Index].FactorDetail_ProductID ?? 0);
                    }
                    if (ReciveCustomer.CustomerCode != null && ReciveCustomer.CustomerCode.Customer_ID > 0)
                    {
                        lstTransfer[grdHavale_Index].CreditorCount = LoadOperation.Load_BestanKar_Havale_Detail_Transfer(ReciveCustomer.CustomerCode.Customer_ID, lstTransfer[grdHavale_Index].FactorDetail_ProductID ?? 0);
                    }
                    // Rebind so the changed row is redrawn, then restore the selection that the
                    // rebinding cleared.
                    grdHavaleDetail.ItemsSource = null;
                    grdHavaleDetail.ItemsSource = lstTransfer;

                    grdHavaleDetail.SelectedIndex =grdHavale_Index;

                    // Deferred until the rows are regenerated, so the cell at display index 4
                    // exists when it is made current and edited.
                    Dispatcher.BeginInvoke((Action)(() =>
                    {
                        grdHavaleDetail.CurrentCell = new DataGridCellInfo(grdHavaleDetail.SelectedItem, grdHavaleDetail.Columns.Where(w => w.DisplayIndex == 4).FirstOrDefault());
                        grdHavaleDetail.Focus();
                        grdHavaleDetail.BeginEdit();
                    }));

                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Writes the unit dialog's result into the selected row. The new count is used only when
        /// MegdarKala is positive, and DisplayCount is kept equal to FactorDetail_Count.
        /// </summary>
        private void unit_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                select = grdHavaleDetail.SelectedIndex;
                if (select >= 0)
                {
                    lstTransfer[select].FactorDetail_Count = MegdarKala > 0 ? MegdarKala : lstTransfer[select].FactorDetail_Count;
                    lstTransfer[select].DisplayCount = lstTransfer[select].FactorDetail_Count;
                    // selectUnit must be set, which Product_Closing ensures for any product with
                    // at least one unit. A null value throws and is reported by the catch.
                    lstTransfer[select].FactorDetail_Unit = lstTransfer[select].selectUnit.unitTitle;
                }

                // The pending cell edit is cancelled before rebinding, so the grid does not commit
                // its own editor value over the count just written.
                grdHavaleDetail.CancelEdit();
                grdHavaleDetail.ItemsSource = null;
                grdHavaleDetail.ItemsSource = lstTransfer;
                grdHavaleDetail.SelectedIndex = select;
                grdHavaleDetail.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Enter-key navigation. It moves to the next visible, writable column by display index,
        /// recursing past collapsed or read-only ones. The add-row column appends a row, and past
        /// the last column it wraps to the next row.
        /// </summary>
        private void GoToNextCell()
        {
            try
            {
                if (grdHavaleDetail != null && grdHavaleDetail.SelectedItem != null && grdHavaleDetail.CurrentCell != null)
                {
                    int Tcount = grdHavaleDetail.Columns.Count;
                    // Reaching the add-row column adds a row instead of moving, which is how Enter
                    // at the end of the last row grows the grid.
                    if (grdHavaleDetail.CurrentCell.Column == colAddRow)
                    {
                        AddNewRow();
                    }
                    else if (grdHavaleDetail.CurrentCell.Column.DisplayIndex < Tcount - 1)
                    {
                        int Nextindex = grdHavaleDetail.CurrentCell.Column.DisplayIndex + 1;
                        DataGridColumn DColumn = grdHavaleDetail.Columns.Where(w => w.DisplayIndex == Nextindex).FirstOrDefault();
                        // A skipped column is made current first so the recursive call measures
                        // from it. Two hidden columns in a row are passed over in two recursions.
                        if (DColumn.Visibility == Visibility.Collapsed || DColumn.IsReadOnly)
                        {
                            grdHavaleDetail.CurrentCell = new DataGridCellInfo(grdHavaleDetail.SelectedItem,
                                DColumn);
                            GoToNextCell();
                        }
                        else
                        {
                            grdHavaleDetail.CurrentCell = new DataGridCellInfo(grdHavaleDetail.SelectedItem, DColumn);
                            grdHavaleDetail.Focus();
                            grdHavaleDetail.BeginEdit();
                        }
                    }
                    else if (grdHavaleDetail.SelectedIndex == grdHavaleDetail.Items.Count - 1)
                    {

                        // Last column of the last row: the cursor returns to column 0 of the same
                        // row without starting an edit, so the user can press the add key or save.
                        grdHavaleDetail.CurrentCell = new DataGridCellInfo(grdHavaleDetail.SelectedItem,
                                    grdHavaleDetail.Columns[0]);
                        grdHavaleDetail.Focus();
                    }
                    else
                    {
                        // Any other row: move down one and start editing at display index 2, the
                        // same column where new rows begin.
                        grdHavaleDetail.SelectedIndex++;
                        grdHavaleDetail.CurrentCell = new DataGridCellInfo(grdHavaleDetail.SelectedItem, grdHavaleDetail.Columns.Where(w => w.DisplayIndex == 2).FirstOrDefault());
                        grdHavaleDetail.Focus();
                        grdHavaleDetail.BeginEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Keyboard handling for the grid. Enter uses GoToNextCell, the arrow keys step across
        /// display indexes, and the numeric keypad add key appends a row.
        /// </summary>
        private void grdHavaleDetail_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Marked handled so the DataGrid's own Enter handling, which moves down a row,
                // does not run as well.
                if (e.Key == Key.Return)
                {
                    GoToNextCell();
                    e.Handled = true;
                }
                else if (e.Key == Key.Right && grdHavaleDetail.CurrentCell.Column.DisplayIndex > 0)//فلش راست
                {
                    // Right arrow moves to the next lower display index, and left arrow to the
                    // next higher one, up to index 8. The move is posted to the dispatcher so it
                    // runs after the grid has handled the key itself.
                    int index = grdHavaleDetail.CurrentCell.Column.DisplayIndex - 1;
                    Dispatcher.BeginInvoke((Action)(() =>
                    {
                        grdHavaleDetail.Focus();
                        grdHavaleDetail.CurrentCell = new DataGridCellInfo(grdHavaleDetail.CurrentItem, grdHavaleDetail.Columns.Where(w => w.DisplayIndex == index).FirstOrDefault());
                        grdHavaleDetail.BeginEdit();
                    }));
                }
                else if (e.Key == Key.Left && grdHavaleDetail.CurrentCell.Column.DisplayIndex < 8)//فلش چب
                {
                    int index = grdHavaleDetail.CurrentCell.Column.DisplayIndex + 1;
                    Dispatcher.BeginInvoke((Action)(() =>
                    {
                        grdHavaleDetail.Focus();
                        grdHavaleDetail.CurrentCell = new DataGridCellInfo(grdHavaleDetail.CurrentItem, grdHavaleDetail.Columns.Where(w => w.DisplayIndex == index).FirstOrDefault());
                        grdHavaleDetail.BeginEdit();
                    }));
                }
                else if (e.Key == Key.Add)
                {
                    // Not marked handled, so the key still reaches the cell editor.
                    AddNewRow();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            AddNewRow();
        }

        /// <summary>
        /// Removes the selected row but never the only row, so the grid always keeps at least one
        /// line.
        /// </summary>
        private void DeleteRow()
        {
            try
            {
                if (grdHavaleDetail.Items.Count > 1 && grdHavaleDetail.SelectedItem != null)
                {
                    grdHavaleDetail.CancelEdit();
                    lstTransfer.Remove(grdHavaleDetail.SelectedItem as ClassFactorDetail);
                    // The new last row gets its visible flag back, since AddNewRow collapsed it on
                    // every row except the last.
                    lstTransfer[lstTransfer.Count - 1].visible = Visibility.Visible;
                    grdHavaleDetail.CancelEdit();
                    grdHavaleDetail.ItemsSource = null;
                    grdHavaleDetail.ItemsSource = lstTransfer;
                    grdHavaleDetail.SelectedIndex = grdHavaleDetail.Items.Count - 1;
                    grdHavaleDetail.Focus();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void MenuDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                DeleteRow();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Saves a new transfer as two Havale records. afterSave picks what follows: 1 reopens a
        /// fresh form, 2 closes, 3 closes, opens a fresh form unless option 1532 is on, then
        /// prints. _Sender must be a print Button when afterSave is 3, because its Tag names the
        /// report.
        /// </summary>
        private void SaveTransfer(int afterSave, Object _Sender)
        {
            try
            {
                // Access option 520 gates saving. Without it, only the access message is shown.
                if (ClassSettings.CheckAccessUser(520))
                {
                    if (dtpDate.SelectedDateTime == null)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseEnterDates", "تاریخ را وارد کنید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    // Both combos must be on a customer entry and both search controls must hold a
                    // customer with a non-zero ID.
                    if (cmbDelivery.SelectedIndex <= 0 || cmbReciver.SelectedIndex <= 0 || DeliveryCustomer.CustomerCode.Customer_ID == 0 || ReciveCustomer.CustomerCode.Customer_ID == 0)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectDeliveryAndTransferee", "لطفاً تحویل دهنده و تحویل گیرنده را انتخاب نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    // An empty row list passes the earlier checks and then saves nothing, with no
                    // message shown.
                    if (lstTransfer.Count > 0)
                    {
                        if (lstTransfer.Any(a => a.FactorDetail_ProductID == 0))
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowSelectProduct", "در تمامی ردیفها کالا باید انتخاب شود"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                        // With option 491, a date after the operation date, or today when none is
                        // set, is refused outright. When 491 is on, option 489's future-date
                        // question below is never reached.
                        if (new ClassUserOptions().CheckOption_BooleanValue(491, null))
                        {
                            if (dtpDate.SelectedDateTime != null && dtpDate.SelectedDateTime.Value.Date > (SharedClassStatic.OperationDatetime ?? DateTime.Now.Date))
                            {
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessDenaiToFactorFree", "تاریخ انتخابی از تاریخ امروز بزرگتر هست"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                                return;
                            }
                        }
                        // With option 489, a future or past date only asks for confirmation, and
                        // answering No stops the save.
                        if (new ClassUserOptions().CheckOption_BooleanValue(489, null))//از تاریخ امروز گذشته باشد پیام بده
                        {
                            if (dtpDate.SelectedDateTime != null && dtpDate.SelectedDateTime.Value.Date > (SharedClassStatic.OperationDatetime ?? DateTime.Now.Date))
                            {
                                if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DateOfOrderIsBiggerThanToday", " تاریخ انتخابی از تاریخ امروز بزرگتر است. آیا ادامه می دهید؟"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                                    return;
                            }
                            else if (dtpDate.SelectedDateTime != null && dtpDate.SelectedDateTime.Value.Date < (SharedClassStatic.OperationDatetime ?? DateTime.Now.Date))
                            {
                                if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DateOfOrderIsLessThanToday", "تاریخ انتخابی از تاریخ امروز کوچکتر است. آیا ادامه می دهید؟ "), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                                {
                                    return;
                                }
                            }
                        }

                        if (csAsanMessageBox.Show(String.Format(Lang.ChangLanguage("Message.DoYouWantToTransferFrom", "آیا میخواهید انتقال از") + " {0} {1} " + Lang.ChangLanguage("Message.To", "به") + " {2} {3} " + Lang.ChangLanguage("Message.Me", "ذخیره شود؟"), DeliveryCustomer.CustomerCode.Name, DeliveryCustomer.CustomerCode.Family, ReciveCustomer.CustomerCode.Name, ReciveCustomer.CustomerCode.Family), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                        {
                            List<ClassFactorDetail> lstF = new List<ClassFactorDetail>();
                            // Counts are converted from the chosen unit into the third unit. With
                            // RatioSecondTofirst 12, RatioThirdToSecond 10 and unit1 chosen, a
                            // DisplayCount of 2 is saved as 2 × 12 × 10 = 240. With unit2 chosen
                            // it is saved as 2 × 10 = 20. A ratio of 0 counts as 1.
                            lstF = lstTransfer.Select(d => new ClassFactorDetail
                            {
                                FactorDetail_ProductID = d.FactorDetail_ProductID,
                                FactorDetail_Count = d.selectUnit != null && d.selectUnit.idUnit == d.unit1 ? d.DisplayCount * (d.RatioSecondTofirst != 0 ? (decimal)d.RatioSecondTofirst : 1) * (d.RatioThirdToSecond != 0 ? (decimal)d.RatioThirdToSecond : 1) : d.selectUnit != null && d.selectUnit.idUnit == d.unit2 ? d.DisplayCount * (d.RatioThirdToSecond != 0 ? (decimal)d.RatioThirdToSecond : 1) : d.DisplayCount,
                                FactorDetail_Description = d.FactorDetail_Description,
                            }).ToList();

                            // Read at save time from the current maximum, so both records get the
                            // same, newest number.
                            decimal Fishid = GetFishID();

                            // Delivering side: ReferID 34, the delivering customer's ID, marked as
                            // a transfer with no linked factor.
                            Havale h1 = new Havale
                            {
                                Havale_CompanyID = ClassDataBaseAsan7.CompanyID,
                                Havale_CustomerID = DeliveryCustomer.CustomerCode.Customer_ID,
                                Havale_Date = dtpDate.SelectedDateTime.Value.Date,
                                Havale_DateSet = System.DateTime.Now,
                                Havale_Description = txtDescription.Text,
                                Havale_FactorID = null,
                                Havale_FishID = Fishid,
                                Havale_Recycle = false,
                                Havale_ReferID = 34,
                                Havale_isTransfer = true,
                                Havale_isReturn = false,
                                Havale_USID = ClassDataBaseAsan7.USID,
                            };
                            // The receiving record is written only if this returns a positive ID.
                            // If it fails, nothing more is saved and no success message appears.
                            int h1_id = new InsertEditHavaleAndStore().SaveHavale(h1, lstF, false, 1);

                            if (h1_id > 0)
                            {
                                Havale h2 = new Havale
                                {
                                    Havale_CompanyID = ClassDataBaseAsan7.CompanyID,
                                    Havale_CustomerID = ReciveCustomer.CustomerCode.Customer_ID,
                                    Havale_Date = dtpDate.SelectedDateTime.Value.Date,
                                    Havale_DateSet = System.DateTime.Now,
                                    Havale_Description = txtDescription.Text,
                                    Havale_FactorID = null,
                                    Havale_FishID = Fishid,
                                    Havale_Recycle = false,
                                    Havale_ReferID = 35,
                                    Havale_isTransfer = true,
                                    Havale_isReturn = false,
                                    Havale_USID = ClassDataBaseAsan7.USID,
                                };
                                // Same rows, fish number, date and description as the first
                                // record; only the customer and ReferID 35 differ.
                                int h2_id = new InsertEditHavaleAndStore().SaveHavale(h2, lstF, false, 1);

                                // The log entry, success message and follow-up action happen only
                                // when both records were saved.
                                if (h2_id > 0)
                                {
                                   
                                    new ClassSettings().SaveLog(520, DeliveryCustomer.CustomerCode.Customer_ID, Fishid, ReciveCustomer.CustomerCode.Customer_ID);
                                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.RemittanceTransferSuccessfully", "حواله انتقال با موفقیت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                                   
                                    // Close and reopen go through the main window's host rather
                                    // than through this control.
                                    switch (afterSave)
                                    {
                                        case 1:
                                            grdHavaleDetail.ItemsSource = null;
                                            ucTransferProduct trnasf = new ucTransferProduct();
                                            StaticVariable.mainWindows.closeWin(this);
                                            StaticVariable.mainWindows.openWindowModel(trnasf);
                                            break;
                                        case 2:
                                            StaticVariable.mainWindows.closeWin(this);
                                            break;
                                        case 3:
                                            StaticVariable.mainWindows.closeWin(this);
                                            // Option 1532 suppresses opening a fresh form after a
                                            // save-and-print.
                                            if (!new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(1532))
                                            {
                                                ucTransferProduct trnasfNew = new ucTransferProduct();
                                                StaticVariable.mainWindows.openWindowModel(trnasfNew);
                                            }
                                            // The receiving record's ID is passed first and the
                                            // delivering record's ID second, matching
                                            // PrintHavale's parameter order.
                                            PrintHavale(h2_id, h1_id, _Sender);
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Next transfer fish number: one more than the current maximum, or 1 when none exists yet.
        /// </summary>
        private decimal GetFishID()
        {
            decimal Fishid = 0;
            try
            {
                decimal? val = LoadOperation.Fill_Max_Fish_Transfer();
                if (val != null)
                {
                    Fishid = ((decimal)val + 1);
                }
                else
                {

                    Fishid = 1;
                }

            }
            catch (Exception ex)
            {
                // On a failed read, the error is reported and the method returns 0.
                ClassExceptions.exeption(ex, "");
            }
            return Fishid;
        }

        private void btnSaveNext_Click(object sender, RoutedEventArgs e)
        {
            SaveTransfer(1, sender);
        }

        private void btnSaveClose_Click(object sender, RoutedEventArgs e)
        {
            SaveTransfer(2, sender);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            StaticVariable.mainWindows.closeWin(this, true);
            
        }

        /// <summary>
        /// Rewrites both stored records of a loaded transfer with the form's current data.
        /// afterEdit 1 clears the form, and 2 prints and then clears it. A transfer must have been
        /// loaded first, because havaleEnter and havaleExit supply the IDs being replaced.
        /// </summary>
        void EditTransfer(int afterEdit, Object Sender)
        {
            try
            {
                // The date lock from LoadTransfer is checked before access option 521.
                if (!UserCanEdit_op464)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.LimitedUser", "تاریخ ثبت  کوچکتر از تاریخ مجاز برای ویرایش است"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                if (ClassSettings.CheckAccessUser(521))
                {
                    if (dtpDate.SelectedDateTime == null)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseEnterDates", "تاریخ را وارد کنید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    if (cmbDelivery.SelectedIndex <= 0 || cmbReciver.SelectedIndex <= 0 || DeliveryCustomer.CustomerCode.Customer_ID == 0 || ReciveCustomer.CustomerCode.Customer_ID == 0)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectDeliveryAndTransferee", "لطفاً تحویل دهنده و تحویل گیرنده را انتخاب نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    if (lstTransfer.Count > 0)
                    {
                        if (lstTransfer.Any(a => a.FactorDetail_ProductID == 0))
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowSelectProduct", "در تمامی ردیفها کالا باید انتخاب شود"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }

                        // The confirmation shows the delivering record's fish number, which
                        // LoadTransfer set for the loaded pair.
                        if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantToTransferTransmission", "آیا میخواهید حواله انتقال شماره") + " " + havaleEnter.Havale_FishID.Value.ToString("0.##") + " " + Lang.ChangLanguage("Message.BeEdited", "ویرایش گردد؟") + " ", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                        {
                            List<ClassFactorDetail> lstF = new List<ClassFactorDetail>();
                            // Same unit conversion as SaveTransfer, but it starts from
                            // FactorDetail_Count rather than DisplayCount.
                            lstF = lstTransfer.Select(d => new ClassFactorDetail
                            {
                                FactorDetail_ProductID = d.FactorDetail_ProductID,
                                FactorDetail_Count = d.selectUnit != null && d.selectUnit.idUnit == d.unit1 ? d.FactorDetail_Count * (d.RatioSecondTofirst != 0 ? (decimal)d.RatioSecondTofirst : 1) * (d.RatioThirdToSecond != 0 ? (decimal)d.RatioThirdToSecond : 1) : d.selectUnit != null && d.selectUnit.idUnit == d.unit2 ? d.FactorDetail_Count * (d.RatioThirdToSecond != 0 ? (decimal)d.RatioThirdToSecond : 1) : d.FactorDetail_Count,
                                FactorDetail_Description = d.FactorDetail_Description,
                            }).ToList();

                            // Havale_EditID links the new record to the one it replaces, and the
                            // stored fish number is reused, so an edit never takes a new one.
                            Havale h1 = new Havale
                            {
                                Havale_CompanyID = ClassDataBaseAsan7.CompanyID,
                                Havale_CustomerID = DeliveryCustomer.CustomerCode.Customer_ID,
                                Havale_Date = dtpDate.SelectedDateTime.Value.Date,
                                Havale_DateSet = System.DateTime.Now,
                                Havale_Description = txtDescription.Text,
                                Havale_EditID = havaleEnter.Havale_ID,
                                Havale_FactorID = null,
                                Havale_FishID = havaleEnter.Havale_FishID ?? 0,
                                Havale_Recycle = false,
                                Havale_ReferID = 34,
                                Havale_isTransfer = true,
                                Havale_USID = ClassDataBaseAsan7.USID,
                            };
                            // The stored record itself is passed along with its ID so
                            // InsertEditHavaleAndStore can act on the original.
                            int h1_id = new InsertEditHavaleAndStore().EditHavale(h1, lstF, havaleEnter.Havale_ID, havaleEnter);

                            Havale h2 = new Havale
                            {
                                Havale_CompanyID = ClassDataBaseAsan7.CompanyID,
                                Havale_CustomerID = ReciveCustomer.CustomerCode.Customer_ID,
                                Havale_Date = dtpDate.SelectedDateTime.Value.Date,
                                Havale_DateSet = System.DateTime.Now,
                                Havale_Description = txtDescription.Text,
                                Havale_EditID = havaleExit.Havale_ID,
                                Havale_FactorID = null,
                                Havale_FishID = havaleExit.Havale_FishID ?? 0,
                                Havale_Recycle = false,
                                Havale_ReferID = 35,
                                Havale_isTransfer = true,
                                Havale_USID = ClassDataBaseAsan7.USID,
                            };
                            // The second record is edited regardless of the first call's return
                            // value, and the success message follows in any case.
                            int h2_id = new InsertEditHavaleAndStore().EditHavale(h2, lstF, havaleExit.Havale_ID, havaleExit);
                            // The log records option 521 with both parties and the fish number of
                            // the receiving record.
                            new ClassSettings().SaveLog(521, DeliveryCustomer.CustomerCode.Customer_ID, havaleExit.Havale_FishID ?? 0, ReciveCustomer.CustomerCode.Customer_ID);
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.EditTransferToSuccess", "ویرایش حواله با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);

                            
                            switch (afterEdit)
                            {
                                case 1:
                                    grdHavaleDetail.ItemsSource = null;
                                    txtDescription.Text = "";
                                    txtFishID.Text = "";
                                    cmbDelivery.SelectedIndex = 0;
                                    cmbReciver.SelectedIndex = 0;
                                    dtpDate.SelectedDateTime = DateTime.Now;
                                    txtFishID.Focus();
                                    break;
                                case 2:
                                    // Passes the Havale_ID values on the two objects built above,
                                    // in receiving-then-delivering order.
                                    PrintHavale(h2.Havale_ID, h1.Havale_ID, Sender);
                                    grdHavaleDetail.ItemsSource = null;
                                    txtDescription.Text = "";
                                    txtFishID.Text = "";
                                    cmbDelivery.SelectedIndex = 0;
                                    cmbReciver.SelectedIndex = 0;
                                    dtpDate.SelectedDateTime = DateTime.Now;
                                    txtFishID.Focus();
                                    break;
                            }

                        }

                    }
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Deletes both records of the loaded transfer under the same date lock and access option
        /// 521 as editing. It then clears the form for the next fish number.
        /// </summary>
        private void DeleteTransfer()
        {
            try
            {
                if (!UserCanEdit_op464)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.LimitedUser", "تاریخ ثبت  کوچکتر از تاریخ مجاز برای ویرایش است"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                if (!ClassSettings.CheckAccessUser(521))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantToTransferTransmission", "آیا میخواهید حواله انتقال شماره") + " " + havaleEnter.Havale_FishID.Value.ToString("0.##") + " " + Lang.ChangLanguage("Message.BeEliminated", "حذف گردد؟") + " ", "", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // The delivering record is deleted first, and the receiving one only if that
                    // returned a positive ID. The form is cleared only when both succeeded.
                    int h1_id = new InsertEditHavaleAndStore().DeleteHavale(havaleEnter);
                    if (h1_id > 0)
                    {
                        int h2_id = new InsertEditHavaleAndStore().DeleteHavale(havaleExit);
                        if (h2_id > 0)
                        {

                            //عملیات انجام گرفته
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.TransferGoodsWereRemoved", "حواله انتقال کالا حذف شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                            grdHavaleDetail.ItemsSource = null;
                            txtDescription.Text = "";
                            txtFishID.Text = "";
                            cmbDelivery.SelectedIndex = 0;
                            cmbReciver.SelectedIndex = 0;
                            dtpDate.SelectedDateTime = DateTime.Now;
                            txtFishID.Focus();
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
        /// Prints the transfer currently in the grid. The report layout comes from the Tag of the
        /// Button passed as Sender, and the print is logged with both record IDs.
        /// </summary>
        private void PrintHavale(int idhavaleReceive, int idhavaleSender, Object Sender)
        {
            try
            {
                // ReferID is always 38 here, so IdPerview is 619 and access to that option is what
                // decides printing.
                int IdPerview = ReferID == 38 ? 619 : 0;
                if (IdPerview == 0 || !ClassSettings.CheckAccessUser(IdPerview))
                {

                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                // Sender must be a Button whose Tag is set, as with the buttons GetPrintFile
                // supplies. Any other sender throws and is reported.
                string repType = (Sender as Button).Tag.ToString();
                csPrintPrepare pprint = new csPrintPrepare();
                // The grid's current ItemsSource is printed. After the party combos close, that is
                // the list returned by the LoadOperation refill methods.
                pprint.PrintStorageTransfer(repType, "انتقال کالا", SharedClassStatic.USID, ReciveCustomer.CustomerCode.Customer_ID, DeliveryCustomer.CustomerCode.Customer_ID, grdHavaleDetail.ItemsSource as List<ClassFactorDetail>);
                if(IdPerview!=0)
                new ClassSettings().SaveLog(IdPerview, idhavaleReceive, null, idhavaleSender);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            EditTransfer(1, sender);
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            DeleteTransfer();
        }

        private void btnEditPrint_Click(object sender, RoutedEventArgs e)
        {
            EditTransfer(2, sender);
        }

        /// <summary>
        /// Key-up shortcuts on the grid. Enter on the add-row column appends a row, Delete removes
        /// the selected row, and Escape drops a trailing row that has no product yet.
        /// </summary>
        private void grdHavaleDetail_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (grdHavaleDetail.CurrentCell.Column == colAddRow)
                {
                    AddNewRow();
                }
            }
            else if (e.Key == Key.Delete)
            {
                DeleteRow();
            }
            else if (e.Key == Key.Escape)
            {
                // Escape removes only the last row and only when it still has product ID 0.
                // DeleteRow still refuses if it is the only row.
                if (grdHavaleDetail.Items.Count > 0 && (grdHavaleDetail.Items[grdHavaleDetail.Items.Count - 1] as ClassFactorDetail).FactorDetail_ProductID == 0)
                {
                    grdHavaleDetail.SelectedIndex = grdHavaleDetail.Items.Count - 1;
                    DeleteRow();
                }
            }
        }

        /// <summary>
        /// Opens the unit combo's list as soon as its editor appears, so one click on the cell
        /// shows the choices.
        /// </summary>
        private void cmbUnit_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender != null)
            {
                ((ComboBox)sender).IsDropDownOpen = true;
            }
        }

        /// <summary>
        /// Steps the selection with the arrow keys, stopping at the first and last unit.
        /// </summary>
        private void cmbUnit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Up && (sender as ComboBox).SelectedIndex > 0)
            {
                (sender as ComboBox).SelectedIndex--;
            }
            else if (e.Key == Key.Down && (sender as ComboBox).SelectedIndex < (sender as ComboBox).Items.Count - 1)
            {
                (sender as ComboBox).SelectedIndex++;
            }
        }

        /// <summary>
        /// After a unit is picked, the row's count is reset from DisplayCount and recalculated in
        /// havale mode. Option 401 is passed as the calculation flag.
        /// </summary>
        private void cmbUnit_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (grdHavaleDetail.SelectedIndex > -1)
                {
                    int select = grdHavaleDetail.SelectedIndex;

                    // DisplayCount is the typed count in the chosen unit, so FactorDetail_Count
                    // starts again from it before CalcForFactor adjusts the row.
                    lstTransfer[select].FactorDetail_Count = lstTransfer[select].DisplayCount;
                    fdClass.CalcForFactor(lstTransfer[select], new ClassUserOptions().CheckOption_BooleanValue(401, null), Percent_Amount_Factor.havale, false);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Once a delivering customer is confirmed, every row's debtor count is refilled for that
        /// customer. The row selection is kept across the rebinding.
        /// </summary>
        private void cmbDelivery_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Skipped when no customer is chosen or the grid has no source, as after the form
                // is cleared.
                if (cmbDelivery.SelectedIndex > 0 && DeliveryCustomer.CustomerCode != null && DeliveryCustomer.CustomerCode.Customer_ID > 0 && grdHavaleDetail.ItemsSource != null)
                {
                    int select = grdHavaleDetail.SelectedIndex;

                    grdHavaleDetail.ItemsSource = null;
                    grdHavaleDetail.ItemsSource = LoadOperation.cmbDelivery_bedehkar_Transfer( lstTransfer, DeliveryCustomer.CustomerCode.Customer_ID);

                    // Setting ItemsSource cleared the selection, so the index saved before the
                    // refill is restored.
                    grdHavaleDetail.SelectedIndex = select;
                    grdHavaleDetail.Focus();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private void cmbReciver_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbReciver.SelectedIndex > 0 && ReciveCustomer.CustomerCode != null && ReciveCustomer.CustomerCode.Customer_ID > 0 && grdHavaleDetail.ItemsSource != null)
                {
                    int select = grdHavaleDetail.SelectedIndex;
                    grdHavaleDetail.ItemsSource = null;
                    grdHavaleDetail.ItemsSource = LoadOperation.cmbDelivery_bestanKar_Transfer(lstTransfer, ReciveCustomer.CustomerCode.Customer_ID);
                    grdHavaleDetail.SelectedIndex = select;
                    grdHavaleDetail.Focus();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Clearing the selection means picking the same entry again still raises SelectionChanged,
        /// which the add-new entry at index 2 depends on.
        /// </summary>
        private void cmbDelivery_DropDownOpened(object sender, EventArgs e)
        {
            cmbDelivery.SelectedItem = null;
        }

        /// <summary>
        /// Keyboard handling while the delivering-party combo has focus, shared in shape with
        /// cmbReciver_PreviewKeyDown.
        /// </summary>
        private void cmbDelivery_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // With the list open, Tab goes into the customer search text box. With it closed, Tab
            // is left to normal focus movement.
            if (e.Key == Key.Tab)
            {
                if (!cmbDelivery.IsDropDownOpen)
                {                    
                }
                else
                {
                  DeliveryCustomer.txtSearchCuName.Focus();
                  e.Handled = true;
                }
            }
            else if (e.Key == Key.Space)
            {
                // Space toggles the list, except while the list is open and the search box holds
                // text, so a space can still be typed into a search.
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (DeliveryCustomer.txtSearchCuName.Text == "")
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
                else
                {
                    (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Return)
            {
                // Enter and Down with the list closed move focus to the next control instead of
                // changing the selection.
                if (!cmbDelivery.IsDropDownOpen)
                {
                    e.Handled = true;
                    changeFocuse();
                }
            }
            else if (e.Key == Key.Down)
            {
                if (!cmbDelivery.IsDropDownOpen)
                { changeFocuse(); e.Handled = true; }
            }
        }

        /// <summary>
        /// Moves keyboard focus to the next element in tab order from whatever element currently
        /// has it, and does nothing when no UIElement is focused.
        /// </summary>
        private void changeFocuse()
        {
            TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
            UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
            if (keyboardFocus != null)
            {
                keyboardFocus.MoveFocus(tRequest);
            }
        }

        /// <summary>
        /// Same reason as cmbDelivery_DropDownOpened. UpdateLayout applies the cleared selection
        /// before the list is shown.
        /// </summary>
        private void cmbReciver_DropDownOpened(object sender, EventArgs e)
        {
            cmbReciver.SelectedItem = null;
            cmbReciver.UpdateLayout();
        }

        /// <summary>
        /// Mirror of cmbDelivery_PreviewKeyDown for the receiving party, using ReciveCustomer's
        /// search box.
        /// </summary>
        private void cmbReciver_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab)
            {
                if (!cmbReciver.IsDropDownOpen)
                {
                }
                else
                {
                    ReciveCustomer.txtSearchCuName.Focus();
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (ReciveCustomer.txtSearchCuName.Text == "")
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
                else
                {
                    (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Return)
            {
                if (!cmbReciver.IsDropDownOpen)
                {
                    e.Handled = true;
                    changeFocuse();
                }
            }
            else if (e.Key == Key.Down)
            {
                if (!cmbReciver.IsDropDownOpen)
                { changeFocuse(); e.Handled = true; }
            }
        }

        /// <summary>
        /// In edit mode, Enter in the fish box looks the number up and loads that transfer. An
        /// unknown number clears the whole form instead.
        /// </summary>
        private void txtFishID_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                decimal havaleId;
                // Text that is empty or not a decimal is ignored, and the form stays as it is.
                if (e.Key == Key.Return && txtFishID.Text.Trim() != "" && decimal.TryParse(txtFishID.Text, out havaleId))
                {
                    // A return value of 0 means no transfer with that fish number was found.
                    int codeHavale = LoadOperation.txtFishID_FishID_Havale_Transfer( havaleId);
                    if (codeHavale != 0)
                    {
                        LoadTransfer(codeHavale);

                        txtFishID.Focus();

                    }
                    else
                    {
                        grdHavaleDetail.ItemsSource = null;
                        txtDescription.Text = "";
                        txtFishID.Text = "";
                        cmbDelivery.SelectedIndex = 0;
                        cmbReciver.SelectedIndex = 0;
                        dtpDate.SelectedDateTime = DateTime.Now;
                        txtFishID.Focus();

                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the enter/exit report as a modal picker and loads the transfer whose ID it leaves
        /// in idHavaleSelect.
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The constructor arguments are passed as shown; only idHavaleSelect is read back
                // after the dialog closes.
                ucReportEnterExitProduct exHavale = new ucReportEnterExitProduct(2, 35, 0, null);
                Window win = new Window() { FontSize = StaticVariable.mainWindows.FontSize, FontFamily = StaticVariable.mainWindows.FontFamily, Content = exHavale };
                win.ShowDialog();
                if (exHavale.idHavaleSelect > 0)
                {
                    LoadTransfer(exHavale.idHavaleSelect);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Shows the current keyboard shortcut text next to each button.
        /// </summary>
        private void shortcutKey()
        {
            txbSaveNext.Text = KeyboardShortcut.PKSaveNext;
            txbSaveClose.Text = KeyboardShortcut.PKSaveClose;
            txbSavePrint.Text = KeyboardShortcut.PKSavePrint;
            txbDelete.Text = KeyboardShortcut.PKDelete;
            txbCancel.Text = KeyboardShortcut.PKClose;
            txbEditNext.Text = KeyboardShortcut.PKEditNext;
            txbPrint.Text = KeyboardShortcut.PKPrint;
            txbEditPrint.Text = KeyboardShortcut.PKSavePrint;
        }

        /// <summary>
        /// Runs the form's keyboard shortcuts according to mode. Save and SaveClose run only in new
        /// mode and SaveEdit only in edit mode. Print saves or edits and then prints.
        /// </summary>
        private void UserControl_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey sets KeyboardShortcut.KeyOperation from the key, and the switch below
                // reads that shared value.
                KeyboardShortcut.getKey(e.Key.GetHashCode());
                switch (KeyboardShortcut.KeyOperation)
                {
                    // Print in edit mode edits and prints, and in new mode saves and prints. In
                    // view mode it does nothing here.
                    case KeyOperationM.Print:
                        if (isEdit)
                        {
                            // The first generated print button is passed so PrintHavale can read
                            // its Tag. If none exist, the raw sender is passed instead.
                            EditTransfer(2, stpEditPrint.Children.Count > 0 ? stpEditPrint.Children[0] : sender);
                        }
                        else if (HavaleID == 0)
                        {
                            SaveTransfer(3, stpPrint.Children.Count > 0 ? stpPrint.Children[0] : sender);
                        }
                        break;
                    case KeyOperationM.Save:
                        if (!isEdit && HavaleID == 0)
                        SaveTransfer(1, sender);
                        break;
                    case KeyOperationM.SaveEdit:
                        if (isEdit)
                        EditTransfer(1, sender);
                        break;
                    case KeyOperationM.SaveClose:
                        if (!isEdit && HavaleID == 0)
                        SaveTransfer(2, sender);
                        break;
                    // Delete is not mode-checked here; DeleteTransfer applies its own checks.
                    case KeyOperationM.Delete:
                        DeleteTransfer();
                        break;
                    // Exit asks for confirmation before closing the control through the main
                    // window.
                    case KeyOperationM.Exit:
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

        /// <summary>
        /// On load, the date is set to now, the party combos are reset when nothing is chosen yet,
        /// focus is placed by mode and the shortcut texts are filled.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                dtpDate.SelectedDateTime = DateTime.Now;
                // View mode has already set index 1 in LoadTransfer, so this reset applies only to
                // forms with no party chosen.
                if (cmbDelivery.SelectedIndex <= 0)
                {
                    cmbDelivery.IsDropDownOpen = true;
                    cmbDelivery.IsDropDownOpen = false;
                    cmbDelivery.SelectedIndex = 0;
                    cmbReciver.IsDropDownOpen = true;
                    cmbReciver.IsDropDownOpen = false;
                    cmbReciver.SelectedIndex = 0;

                }

                // Edit mode starts in the fish box so a number can be typed and loaded; other
                // modes start on the date.
                if (isEdit)
                {
                    txtFishID.Focus();
                }
                else
                {
                    dtpDate.Focus();
                }
                shortcutKey();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Clicking the main part of the print split button saves and prints with the first report
        /// button's layout.
        /// </summary>
        private void BtnSavePrint_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // With no report buttons defined, the click does nothing.
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    var b1 = (Button)(splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    ucHavale_Click(b1, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The save-and-print buttons are rebuilt from the print files for category atf each time
        /// the split button loads. Each one saves the transfer and then prints with its own Tag.
        /// </summary>
        private void SplbtnPrint_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<csReportFilePrint> lstPrint = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint c in lstPrint)
                {
                    stpPrint.Children.Add(c.pButton);
                }

                // Each button is wired to ucHavale_Click, which passes the button on so its Tag
                // picks the report.
                foreach (var x in stpPrint.Children)
                {
                    (x as Button).Click += ucHavale_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Save-and-print with the clicked report button as sender.
        /// </summary>
        private void ucHavale_Click(object sender, RoutedEventArgs e)
        {
            SaveTransfer(3, sender);
        }

        /// <summary>
        /// Same construction as SplbtnPrint_OnLoaded, but the buttons edit and print a loaded
        /// transfer.
        /// </summary>
        private void SplbtnEditPrint_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                stpEditPrint.Children.Clear();
                List<csReportFilePrint> lstPrint = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint c in lstPrint)
                {
                    stpEditPrint.Children.Add(c.pButton);
                }

                foreach (var x in stpEditPrint.Children)
                {
                    (x as Button).Click += ucEditHavale_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Main part of the edit-print split button: edit and print with the first report layout.
        /// </summary>
        private void SplbtnEditPrint_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnEditPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    var b1 = (Button)(splbtnEditPrint.DropDownContent as StackPanel).Children[0] as Button;
                    ucEditHavale_Click(b1, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Edit-and-print with the clicked report button as sender.
        /// </summary>
        private void ucEditHavale_Click(object sender, RoutedEventArgs e)
        {
            EditTransfer(2, sender);
        }

        private void grdHavaleDetail_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens a customer entry dialog for one side: TypeCombobox 1 for the delivering party, any
        /// other value for the receiving party. If a customer was saved, it becomes that side's
        /// selection.
        /// </summary>
        private void newCustomerAdd(int TypeCombobox)
        {
            try
            {
                int idSave = 0;
                // The general setting's boolean picks the short entry form when true and the full
                // people form otherwise.
                if (TypeCombobox == 1)
                {
                    SettingsGeneral settingGeneral = LoadOperation.Load_Settings_General();
                    if (settingGeneral != null && settingGeneral.SettingsGeneral_boolValue == true)
                    {
                        ucFastDefinePeople UCFastPeople = new ucFastDefinePeople(false, "حقیقی");
                        UCFastPeople.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                        Window win = new Window() { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = UCFastPeople };
                        win.FontFamily = this.FontFamily; win.FontSize = this.FontSize;
                        win.ShowDialog();
                        // idCustomerSave stays 0 when the dialog is closed without saving. The
                        // search list is refreshed in either case so a new customer can be found.
                        idSave = UCFastPeople.idCustomerSave;
                        DeliveryCustomer.SearchCustomer();
                    }
                    else
                    {
                        ucPeople UCFullPeople = new ucPeople(0);
                        UCFullPeople.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                        Window win = new Window() { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = UCFullPeople };
                        win.FontFamily = this.FontFamily; win.FontSize = this.FontSize;
                        win.ShowDialog();
                        idSave = UCFullPeople.idSaveCustomer;
                        DeliveryCustomer.SearchCustomer();
                    }
                    // The saved customer is looked up in the refreshed list. Its name, family name
                    // and code go into the label, and the combo moves to the chosen-customer
                    // entry.
                    if (idSave != 0)
                    {
                        Customer CUSTOMER = LoadOperation.Load_Customer(idSave);
                        DeliveryCustomer.CustomerCode = DeliveryCustomer.lstAllCustomer.Where(w => w.Customer_ID == CUSTOMER.Customer_ID).FirstOrDefault();
                        var customerInfo = DeliveryCustomer.lstAllCustomer.Where(w => w.Customer_ID == CUSTOMER.Customer_ID).FirstOrDefault();
                        DeliveryCustomer.lblSEarchPersonDef.Text = CUSTOMER.Customer_Name + " " + CUSTOMER.Customer_family + " " + CUSTOMER.Customer_CustomerCode;
                        cmbDelivery.SelectedIndex = 1;
                        
                        // Opening and closing the list once leaves it closed with index 1
                        // selected.
                        cmbDelivery.IsDropDownOpen = true;
                        cmbDelivery.IsDropDownOpen = false;
                    }
                    else
                        cmbDelivery.SelectedIndex = 0;

                }
                else
                {
                    // Same flow as above, applied to ReciveCustomer and cmbReciver.
                    SettingsGeneral settingGeneral = LoadOperation.Load_Settings_General();
                    if (settingGeneral != null && settingGeneral.SettingsGeneral_boolValue==true)
                    {
                        ucFastDefinePeople UCFastPeople = new ucFastDefinePeople(false, "حقیقی");
                        UCFastPeople.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                        Window win = new Window() { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = UCFastPeople };
                        win.FontFamily = this.FontFamily; win.FontSize = this.FontSize;
                        win.ShowDialog();
                        idSave = UCFastPeople.idCustomerSave;
                        ReciveCustomer.SearchCustomer();
                    }
                    else
                    {
                        ucPeople UCFullPeople = new ucPeople(0);
                        UCFullPeople.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                        Window win = new Window() { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = UCFullPeople };
                        win.FontFamily = this.FontFamily; win.FontSize = this.FontSize;
                        win.ShowDialog();
                        idSave = UCFullPeople.idSaveCustomer;
                        ReciveCustomer.SearchCustomer();
                    }
                    if (idSave != 0)
                    {
                        Customer CUSTOMER = LoadOperation.Load_Customer(idSave);
                        ReciveCustomer.CustomerCode = ReciveCustomer.lstAllCustomer.Where(w => w.Customer_ID == CUSTOMER.Customer_ID).FirstOrDefault();
                        var customerInfo = ReciveCustomer.lstAllCustomer.Where(w => w.Customer_ID == CUSTOMER.Customer_ID).FirstOrDefault();
                        ReciveCustomer.lblSEarchPersonDef.Text = CUSTOMER.Customer_Name + " " + CUSTOMER.Customer_family + " " + CUSTOMER.Customer_CustomerCode;
                        cmbReciver.SelectedIndex = 1;
                        
                        cmbReciver.IsDropDownOpen = true;
                        cmbReciver.IsDropDownOpen = false;
                    }
                    else
                        cmbReciver.SelectedIndex = 0;
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Index 2 is the add-new entry. After the dialog, the combo is put back on index 1.
        /// </summary>
        private void cmbDelivery_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // newCustomerAdd may set index 0 when nothing was saved, but this line then sets
                // index 1 in every case.
                if (cmbDelivery.SelectedIndex == 2)
                {
                    newCustomerAdd(1);
                    cmbDelivery.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Receiving-side counterpart of cmbDelivery_SelectionChanged, with index 2 again opening
        /// customer entry.
        /// </summary>
        private void cmbReciver_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (cmbReciver.SelectedIndex == 2)
                {
                    newCustomerAdd(2);
                    cmbReciver.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
