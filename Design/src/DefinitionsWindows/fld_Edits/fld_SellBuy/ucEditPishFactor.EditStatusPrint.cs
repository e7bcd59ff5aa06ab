/*
 * Edit screen for a saved pre-invoice (ReferFactor 33) or order (46). The first Loaded fills the
 * visitor combo, the unit list and the page. After that, header, customer, visitor and grid events
 * recompute the totals through CalcuteAmount. Every change to the rows list lstfactor follows the
 * same order: change the list, call UpdateLayoutDataGrid, assign the list to
 * grdFactorSale.ItemsSource again, then call CalcuteAmount. The save, status, definite and delete
 * buttons all act on the loaded record held in pishfactorEdit, and each one starts with the
 * CheckLoaded guard. The print split buttons fill their drop-downs with one button per print file
 * and route the clicks to printing or to save-then-print.
 */
using AccountingDataContext;
using DataBase;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Operation;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using Design.fld_Dashboard;
using Design.fld_Order;
using SharedDLL;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Edits.fld_SellBuy
{
    /// <summary>
    /// The members of the pre-invoice / order edit screen that the other pieces call or wire and
    /// no piece holds: the handlers of the layout built in ucEditPishFactor.Layout, the grid helpers
    /// (UpdateLayoutDataGrid, CalcuteCount, CalcVisitorAmount), the visitor and float-coding
    /// loaders, and the save / status / delete / print actions of the buttons. They follow the
    /// invoice edit screen (ucEditFactor) and the register screens of the same folder tree.
    /// ReferFactor is 33 for a pre-invoice and 46 for an order.
    /// </summary>
    public partial class ucEditPishFactor
    {
        #region Load

        /// <summary>
        /// shortcutKey runs before the flagLoad test, so the shortcut keys are registered on every
        /// showing of the tab, while the rest of the setup runs only on the first pass.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                shortcutKey();
                // Loaded fires again each time the tab is shown again, so the page is set up
                // once only.
                if (!flagLoad)
                    return;
                flagLoad = false;
                // The visitor combo and the unit list are filled only when they are still empty,
                // so a constructor that already filled them keeps its content.
                if (cmbVisitor.Items.Count == 0)
                    LoadVisitor();
                if (lstUnit.Count == 0)
                    lstUnit = reposit.GetUnit().ToList();
                // A pre-invoice already loaded by the constructor (the read-only and the
                // "from pre-invoice" constructors) is kept; LoadPage type 3 would clear it.
                if (type != 3 || pishfactorEdit.PishFactor_ID == 0)
                    LoadPage();
                // After LoadPage an empty list gets one blank visible row, so the grid has a row
                // to type into. UpdateLayoutDataGrid comes before the assignment so the grid
                // rebuilds its rows even when it is handed the same list object.
                if (lstfactor.Count == 0)
                {
                    lstfactor.Add(new ClassFactorDetail() { visible = Visibility.Visible });
                    UpdateLayoutDataGrid();
                    grdFactorSale.ItemsSource = lstfactor;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The Tools menu offers the buy price to orders (46, posted as purchases) and the sale
        /// price and the sale price at average buy price to pre-invoices (33, posted as sales).
        /// The two buy-price based items stay hidden from a user for whom option 420 hides buy
        /// prices (the rule the row fill of ucEditPishFactor.ProductFill uses).
        /// </summary>
        private void VisibilityForToolsMenu()
        {
            try
            {
                // For user id 1 the option is never consulted, so hideBuyPrice is false and that
                // user sees every item that fits the refer type.
                bool hideBuyPrice = SharedClassStatic.USID != 1 && new DataBase.Class.ClassUserOptions().CheckOption_BooleanValue(420, null);
                // Example: for an order (46) and a user with option 420 on, all three items are
                // collapsed. For a pre-invoice (33) and the same user, only the sale price item
                // shows.
                MenuSetBuyPrice.Visibility = ReferFactor == 46 && !hideBuyPrice ? Visibility.Visible : Visibility.Collapsed;
                MenuSetSellPrice.Visibility = ReferFactor == 33 ? Visibility.Visible : Visibility.Collapsed;
                MenuSetSellPriceto_avgBuy.Visibility = ReferFactor == 33 && !hideBuyPrice ? Visibility.Visible : Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Fills the visitor combo like the invoice edit screen: "ourselves" first, then the
        /// visitors option 4 lets the user see for this refer type, then "new".
        /// </summary>
        private void LoadComboVisitor()
        {
            try
            {
                // The combo is cleared first because cmbVisitor_DropDownClosed reloads it after a
                // new visitor is defined; without the clear the items would repeat. Other handlers
                // rely on the positions: index 0 is "ourselves", the last index is "new", and
                // neither carries a Tag.
                cmbVisitor.Items.Clear();
                var cmbItemComp = new ComboBoxItem();
                cmbItemComp.Content = Lang.ChangLanguage("General.Company", "خودمان");
                cmbVisitor.Items.Add(cmbItemComp);
                List<ComboBoxItem> visitorItems = new List<ComboBoxItem>();
                // The filtered visitor items arrive through the out list. These are the items
                // whose Tag other handlers parse as the visitor id.
                UserOprionDb.VisitorFilterUserOprion(4, ReferFactor, out visitorItems);
                foreach (var item in visitorItems)
                {
                    cmbVisitor.Items.Add(item);
                }
                var cmbItemNew = new ComboBoxItem();
                cmbItemNew.Content = Lang.ChangLanguage("General.New", "جدید");
                cmbVisitor.Items.Add(cmbItemNew);
                // Selecting index 0 raises SelectionChanged, which sets visitorID to 0 because the
                // "ourselves" item has no Tag.
                cmbVisitor.SelectedIndex = 0;
                // lstVisitor holds the repository's full visitor list, kept apart from the
                // filtered items shown in the combo.
                lstVisitor = reposit.GetVisitor().ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The customer's floating codings into cmbPrimeryfloatCoding, the saved coding chosen;
        /// the panel shows only when the customer has any.
        /// </summary>
        private void SetPrimeryFloatcodinglist(int? customerID, long? coding = null)
        {
            csPrimeryFloatCodingList.Fill(cmbPrimeryfloatCoding, customerID, coding);
            // The panel shows only when the combo holds more than one item; with one item or none
            // it is collapsed.
            stpPrimeryFloatCoding.Visibility = cmbPrimeryfloatCoding.Items.Count > 1 ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// The same for the visitor: visitorCustomerID is the customer record of the visitor
        /// (GetPishFactor hands it out), its floating codings go into cmbPrimeryfloatCodingVisitor.
        /// </summary>
        private void SetPrimeryFloatcodinglistVisitor(int visitorCustomerID, long? coding = null)
        {
            csPrimeryFloatCodingList.Fill(cmbPrimeryfloatCodingVisitor, visitorCustomerID, coding);
            stpPrimeryFloatCodingVisitor.Visibility = cmbPrimeryfloatCodingVisitor.Items.Count > 1 ? Visibility.Visible : Visibility.Collapsed;
        }

        #endregion

        #region Grid helpers

        /// <summary>
        /// Ends any open cell edit and detaches the list, so the caller's next ItemsSource
        /// assignment of the same List rebuilds the rows (the list raises no notifications).
        /// </summary>
        private void UpdateLayoutDataGrid()
        {
            FactorScreenShared.DetachRows(grdFactorSale);
        }

        /// <summary>
        /// The shown count from the stored count (kept in the third, smallest unit) for the row's
        /// chosen unit (FactorScreenShared.SetDisplayCountFromCount). The reverse of CalcuteFeeAmount.
        /// </summary>
        private void CalcuteCount(ClassFactorDetail factorRow)
        {
            try
            {
                FactorScreenShared.SetDisplayCountFromCount(factorRow);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Option 401: the second discount is taken on the amount left after the first one.
        /// </summary>
        private bool Takhfif2OnNet()
        {
            // The option is read anew on every call, so the loops below read it once into onNet
            // before they walk the rows.
            return new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(401, null);
        }

        /// <summary>
        /// Visitor commission: the amount box from the percent box on the net total without tax
        /// and dues; the second amount box sums the rows' commissions when a visitor is chosen.
        /// </summary>
        private void CalcVisitorAmount()
        {
            decimal _VisitorPer;
            // When the percent text is empty or not a number, txtVisitorAmount is left as it is.
            // The error message appears only for non-empty text that fails to parse.
            if (decimal.TryParse(txtVisitorPer.Text, out _VisitorPer))
            {
                decimal totallAmount = 0, Tax = 0, Due = 0;
                // A box whose text does not parse counts as 0. decimal.TryParse accepts group
                // separators, so text shown as "1,000,000" parses. Example: net 1,000,000, tax
                // 90,000, dues 10,000 and 5 percent give a base of 900,000 and an amount of
                // 45,000, shown as "45,000".
                decimal.TryParse(txtTax.Text, out Tax);
                decimal.TryParse(txtDues.Text, out Due);
                decimal.TryParse(txtNettotallAmount.Text, out totallAmount);
                decimal CMTotall = totallAmount - Tax - Due;
                // The "#,##" format drops the fraction, and a zero amount formats as empty text,
                // not "0".
                txtVisitorAmount.Text = ((_VisitorPer * CMTotall) / 100).ToString("#,##");
            }
            else if (txtVisitorPer.Text.Trim() != "")
                AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PercentVisitorEnteredIncorrect", "درصد وارد شده برای ویزیتور صحیح نیست"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);

            // This second part runs whether or not the percent parsed.
            int _intVisitorID = 0;
            int.TryParse((cmbVisitor.SelectedItem as ComboBoxItem)?.Tag?.ToString(), out _intVisitorID);
            decimal TotalVisitorAmount = 0;
            // "ourselves", "new" and a combo with no selection all parse to 0, and the second box
            // then shows "0".
            if (_intVisitorID > 0)
            {
                // The rows come from the grid's ItemsSource, not from lstfactor. While the grid
                // has no source the sum stays 0.
                List<ClassFactorDetail> _lst2 = grdFactorSale.ItemsSource as List<ClassFactorDetail>;
                if (_lst2 != null)
                    TotalVisitorAmount = _lst2.Sum(s => s.FactorDetail_VisitorAmount);
                // A zero sum formats as empty text here, while the else branch writes "0".
                txtVisitorAmount2.Text = TotalVisitorAmount.ToString("#,##");
            }
            else
                txtVisitorAmount2.Text = "0";
        }

        /// <summary>
        /// Grid column settings key of this screen, the same keys LoadPage loads.
        /// </summary>
        private int GridSettingKey()
        {
            // Types 4 to 9 each have their own key. Any other type uses the refer type: a
            // pre-invoice (33) gives 36, and every other refer gives 71.
            switch (type)
            {
                case 4: return 37;
                case 5: return 38;
                case 6: return 39;
                case 7: return 68;
                case 8: return 69;
                case 9: return 70;
                default: return ReferFactor == 33 ? 36 : 71;
            }
        }

        /// <summary>
        /// Collapsing the expander saves the grid's column layout under the same key that LoadPage
        /// reads, so the layout follows the screen mode.
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new ClassSettings().SaveSettingsDataGrid(grdFactorSale.Columns.ToList(), GridSettingKey());
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Recalculates the edited row and the totals (FactorScreenShared.RowEdited, shared with the
        /// invoice register screen).
        /// </summary>
        private void grdFactorSale_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            // IsPageUpOrDown is passed as a read-and-reset function. Each call returns the flag
            // and clears it, so a Page Up pressed in the description box affects only the next
            // edited row.
            FactorScreenShared.RowEdited(grdFactorSale, e, cmbVisitor, colPrUnit, () => { bool p = IsPageUpOrDown; IsPageUpOrDown = false; return p; }, CalcuteAmount);
        }

        /// <summary>
        /// A row leaving the grid because it was taken out of the list changes the totals.
        /// </summary>
        private void grdFactorSale_UnloadingRow_1(object sender, DataGridRowEventArgs e)
        {
            try
            {
                // A recalculation happens only when all three hold: the item is a detail row, it
                // is no longer in lstfactor (it was removed, not just recycled), and the grid
                // still has a source. Rows that unload while ItemsSource is null trigger nothing.
                if (e.Row.Item is ClassFactorDetail && !lstfactor.Contains(e.Row.Item as ClassFactorDetail) && grdFactorSale.ItemsSource != null)
                    CalcuteAmount();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnAdd_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                AddNewRow();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                DeleteRow();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The unit combo opens its drop-down as soon as the cell editor loads, so the units show
        /// without a further click.
        /// </summary>
        private void cmbUnitProduct_Loaded_1(object sender, RoutedEventArgs e)
        {
            (sender as ComboBox).IsDropDownOpen = true;
        }

        /// <summary>
        /// The unit of the selected row changed: the stored count follows the shown count in the
        /// new unit, then the row and the totals are recalculated.
        /// </summary>
        private void cmbUnitProduct_DropDownClosed_1(object sender, EventArgs e)
        {
            try
            {
                // The grid's selected index is used as an index into lstfactor, so this handler
                // relies on the grid showing the list in its own order. An index outside the list
                // does nothing.
                if (grdFactorSale.SelectedIndex > -1 && grdFactorSale.SelectedIndex < lstfactor.Count)
                {
                    ClassFactorDetail row = lstfactor[grdFactorSale.SelectedIndex];
                    // The unit id is copied only when a unit was picked. Otherwise the row keeps
                    // its unit, and the count is still derived again below.
                    if (row.selectUnit != null)
                        row.FactorDetail_ProductUnit = row.selectUnit.idUnit;
                    // The steps must run in this order: unit id, stored count from the shown count
                    // in that unit, row amounts, refreshed rows, then totals. Each step reads what
                    // the one before it wrote.
                    FactorScreenShared.SetCountFromDisplayCount(row);
                    fdClass.CalcForFactor(row, Takhfif2OnNet(), null);
                    FactorScreenShared.RefreshRows(grdFactorSale);
                    CalcuteAmount();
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
                // Up and Down move the selection by one inside the bounds. On the first or last
                // item the key does nothing.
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

        #endregion

        #region Header

        /// <summary>
        /// Enter in the number box loads the pre-invoice of that number (search mode, type 3).
        /// </summary>
        private void txtFactorNumber_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter does nothing while the number box is read-only, which keeps a screen
                // opened for one pre-invoice fixed to it.
                if (e.Key == Key.Enter && !txtFactorNumber.IsReadOnly)
                {
                    decimal number;
                    // Only a number above zero loads anything; "0" and text that is not a number
                    // are ignored.
                    if (decimal.TryParse(txtFactorNumber.Text, out number) && number > 0)
                    {
                        // flagLoad is cleared so a later Loaded event does not run the page setup
                        // over the pre-invoice loaded here. LoadPishFactor is called with the
                        // number and id 0 here, and with 0 and the id in btnSearch_Click_1.
                        flagLoad = false;
                        LoadPishFactor(number, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Picks a pre-invoice (or order) in the search list and loads it.
        /// </summary>
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                Report.SQLReport.Controls.ShowOperation.UcReportSearchPishFactor ctl = new Report.SQLReport.Controls.ShowOperation.UcReportSearchPishFactor(ReferFactor, true);
                Window x = new Window() { WindowStartupLocation = WindowStartupLocation.CenterScreen, FontFamily = FontFamily, FontSize = FontSize, Content = ctl };
                x.ShowDialog();
                // An id of 0 means the search window was closed without a pick, and the loaded
                // pre-invoice stays.
                if (ctl.idEditPishFactor != 0)
                {
                    flagLoad = false;
                    LoadPishFactor(0, ctl.idEditPishFactor);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The chosen visitor's id; its percent and codings come when the drop-down closes.
        /// </summary>
        private void cmbVisitor_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                int idVis = 0;
                int.TryParse((cmbVisitor.SelectedItem as ComboBoxItem)?.Tag?.ToString(), out idVis);
                // visitorID follows every selection change, including changes made in code. It is
                // 0 for "ourselves", for "new" and for no selection.
                visitorID = idVis;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Tab and Enter go on to the customer entry: into the person search combo when it is shown
        /// and enabled, otherwise to the customer button. Space toggles the visitor drop-down.
        /// </summary>
        private void cmbVisitor_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.Key == Key.Tab || e.Key == Key.Enter) && cmbSearchPeopel.Visibility == Visibility.Visible && cmbSearchPeopel.IsEnabled)
                {
                    // While the visitor drop-down is open, Tab and Enter are left to the combo, so
                    // choosing in the list still works.
                    if (!cmbVisitor.IsDropDownOpen)
                    {
                        cmbSearchPeopel.IsDropDownOpen = true;
                        CustomerFrm.txtSearchCuName.Focus();
                        e.Handled = true;
                    }
                }
                else if ((e.Key == Key.Tab || e.Key == Key.Enter) && btnSearchCustomer.Visibility == Visibility.Visible && btnSearchCustomer.IsEnabled)
                {
                    btnSearchCustomer_Click(null, null);
                    e.Handled = true;
                }
                else if (e.Key == Key.Space)
                {
                    cmbVisitor.IsDropDownOpen = !cmbVisitor.IsDropDownOpen;
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The last item is "new": the visitor definition opens and the new visitor is chosen.
        /// A chosen visitor brings its commission percent, its coding and its float lists, as on
        /// the invoice edit screen.
        /// </summary>
        private void cmbVisitor_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // "new" is the last index. The Count > 1 test stops a combo that holds only
                // "ourselves" from treating index 0 as "new".
                if (cmbVisitor.Items.Count > 1 && cmbVisitor.SelectedIndex == cmbVisitor.Items.Count - 1)
                {
                    Design.DefinitionsWindows.fld_Definitions.fld_People.ucVisitorDefinition _VistorCard = new Design.DefinitionsWindows.fld_Definitions.fld_People.ucVisitorDefinition(true);
                    Window window = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = _VistorCard, FontFamily = FontFamily, FontSize = FontSize };
                    window.ShowDialog();
                    if (_VistorCard.idVisitorSave != 0)
                    {
                        // The combo is reloaded so it contains the new visitor, which is then
                        // chosen by its Tag. Items without a Tag are skipped before
                        // Convert.ToInt32 runs.
                        LoadComboVisitor();
                        cmbVisitor.SelectedItem = cmbVisitor.Items.Cast<ComboBoxItem>().Where(w => w.Tag != null && Convert.ToInt32(w.Tag) == _VistorCard.idVisitorSave).FirstOrDefault();
                        // The call to itself runs the chosen-visitor branch and recalculates. If
                        // the new visitor was not found, SelectedIndex is -1 and the call runs the
                        // branch that clears the visitor fields instead.
                        cmbVisitor_DropDownClosed(null, null);
                    }
                    else
                        cmbVisitor.SelectedIndex = 0;
                    // The return skips the recalculation at the end. After a pick, the call to
                    // itself has already recalculated; after a cancel, the combo is only set back
                    // to "ourselves".
                    return;
                }
                if (cmbVisitor.SelectedIndex > 0)
                {
                    double? VisitorPercent = 0;
                    // SelectedIndex > 0, together with the "new" branch above, means a visitor
                    // item with a Tag is selected.
                    int VisitorID = Convert.ToInt32((cmbVisitor.SelectedItem as ComboBoxItem).Tag);
                    var Customer = new DataBase.GetFromDatabase.GetTableFromDataBase().GetVisitorCodingPercent(VisitorID, ref VisitorPercent);
                    // The stored percent is written as it is; a null percent gives empty text,
                    // which CalcVisitorAmount treats as "no percent".
                    txtVisitorPer.Text = VisitorPercent.ToString();
                    if (Customer != null)
                    {
                        visitorCoding = Customer.Customer_Coding;
                        stpFloatCodingVisitor.Visibility = Visibility.Visible;
                        // The visitor's float list comes from its coding. The panel is collapsed
                        // again when that list is null or holds a single item.
                        var lst = SetFloatReferlist(visitorCoding);
                        SetPrimeryFloatcodinglistVisitor(Customer.Customer_ID, visitorCoding);
                        cmbfloatVisitor.ItemsSource = lst;
                        cmbfloatVisitor.SelectedIndex = 0;
                        if (lst == null || lst.Count == 1) stpFloatCodingVisitor.Visibility = Visibility.Collapsed;
                    }
                    else
                        visitorCoding = null;
                }
                else
                {
                    visitorCoding = null;
                    txtVisitorPer.Text = "";
                    txtVisitorAmount.Text = "";
                    stpFloatCodingVisitor.Visibility = Visibility.Collapsed;
                    stpPrimeryFloatCodingVisitor.Visibility = Visibility.Collapsed;
                }
                // Without a grid source there are no rows to total, so the recalculation is
                // skipped.
                if (grdFactorSale.ItemsSource != null)
                    CalcuteAmount();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The customer button opens the customer window through OpenCustomerInWin.
        /// </summary>
        private void btnSearchCustomer_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                OpenCustomerInWin();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Tab moves on when the list is closed and goes to the search box when it is open. Space
        /// toggles the list but does not close it while search text is typed. Enter on a closed
        /// list starts editing the product code of the first grid row.
        /// </summary>
        private void cmbSearchPeopel_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Tab)
                {
                    if (cmbSearchPeopel.IsDropDownOpen == false)
                    {
                        MoveFocusNext();
                        e.Handled = true;
                    }
                    else
                    {
                        CustomerFrm.txtSearchCuName.Focus();
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Space)
                {
                    if (cmbSearchPeopel.IsDropDownOpen == true)
                    {
                        // With search text present, Space is left to the search box so it can be
                        // typed.
                        if (CustomerFrm.txtSearchCuName.Text == "")
                        {
                            cmbSearchPeopel.IsDropDownOpen = false;
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        cmbSearchPeopel.IsDropDownOpen = true;
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Enter && cmbSearchPeopel.IsDropDownOpen == false && grdFactorSale.Items.Count > 0)
                {
                    grdFactorSale.SelectedIndex = 0;
                    grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.Items[0], colPrCode);
                    grdFactorSale.Focus();
                    grdFactorSale.BeginEdit();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The layout is updated as the list opens, so the search control inside it is measured
        /// before it shows.
        /// </summary>
        private void cmbSearchPeopel_DropDownOpened(object sender, EventArgs e)
        {
            cmbSearchPeopel.UpdateLayout();
        }

        /// <summary>
        /// A customer was picked in the drop-down: its discount, floating codings, float accounts
        /// and currency. The first close after loading keeps the saved pre-invoice's values.
        /// </summary>
        private void cmbSearchPeopel_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // The first close after a load is skipped so the saved discount, codings and
                // currency of the pre-invoice are not overwritten. isfirstLoad is then cleared, so
                // later closes apply the picked customer.
                if (isfirstLoad == false)
                {
                    if (CustomerFrm.CustomerCode != null && CustomerFrm.CustomerCode.Customer_ID > 0)
                    {
                        IsDiscountCustomer = CustomerFrm.CustomerCode.DiscountPercent ?? 0;
                        SetPrimeryFloatcodinglist(CustomerFrm.CustomerCode.Customer_ID);
                        // The combo goes back to its single item, the search control, so it keeps
                        // showing that control.
                        cmbSearchPeopel.SelectedIndex = 0;
                        txbCustomerName.Text = CustomerFrm.lblSEarchPersonDef.Text;
                        stpFloatCodingCustomer.Visibility = Visibility.Visible;
                        // The float list is loaded again only when the picked customer differs
                        // from the saved customer. For the saved customer, cmbfloat keeps the
                        // float it was loaded with.
                        if (pishfactorEdit.PishFactor_CustomerID != CustomerFrm.CustomerCode.Customer_ID)
                        {
                            var lst = SetFloatReferlist(CustomerFrm.CustomerCode.Customer_Coding);
                            cmbfloat.ItemsSource = lst;
                            cmbfloat.SelectedIndex = 0;
                            if (lst == null || lst.Count == 1) stpFloatCodingCustomer.Visibility = Visibility.Collapsed;
                        }
                        // Any currency id above 1 shows the currency panels. A null Currency_ID
                        // compares as false and hides them.
                        if (CustomerFrm.CustomerCode.Currency_ID > 1)
                        {
                            stpCurrency.Visibility = Visibility.Visible;
                            stpCurrencyPrice.Visibility = Visibility.Visible;
                            txbCurrency.Text = CustomerFrm.CustomerCode.Currency;
                        }
                        else
                        {
                            stpCurrency.Visibility = Visibility.Collapsed;
                            stpCurrencyPrice.Visibility = Visibility.Collapsed;
                            // The rate text is cleared; ReadVisitorAndClearing uses 1 as the rate
                            // anyway while the rate panel is hidden.
                            txtCurrencyPrice.Text = "";
                        }
                    }
                    else
                    {
                        stpFloatCodingCustomer.Visibility = Visibility.Collapsed;
                        stpPrimeryFloatCoding.Visibility = Visibility.Collapsed;
                    }
                }
                isfirstLoad = false;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The person combo holds one item, the search control; choosing it is not a choice of
        /// its own, the control's pick is read when the drop-down closes.
        /// </summary>
        private void cmbSearchPeopel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Any index other than 0 is set back to 0 at once, so the combo never shows
                // anything but the search control.
                if (cmbSearchPeopel.SelectedIndex > 0)
                    cmbSearchPeopel.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region Footer

        /// <summary>
        /// Enter stores the description in the temporary dictionary and moves on. Page Up and Page
        /// Down open the dictionary lists.
        /// </summary>
        private void txtFactorDescription_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Enter)
                {
                    // Only non-empty, trimmed text is stored.
                    if (txtFactorDescription.Text.Trim() != "")
                        new csTempDictionary().InsertTempDictionary(txtFactorDescription.Text.Trim());
                    if (cmbVisitor.SelectedIndex <= 0)
                    {
                        // With no visitor the commission boxes are skipped.
                        txtVisitorPer.IsTabStop = false; txtVisitorAmount.IsTabStop = false;
                    }
                    MoveFocusNext();
                    e.Handled = true;
                }
                else if (e.Key == Key.Prior)
                {
                    // The flag is set before the list opens so the next row edit
                    // (grdFactorSale_CellEditEnding) reads it once and clears it.
                    IsPageUpOrDown = true;
                    new Design.Classes.csShowDictionary().dictionarystatic(4, sender as TextBox);
                    e.Handled = true;
                }
                else if (e.Key == Key.Next)
                {
                    new Design.Classes.csShowDictionary().dictionary(sender as TextBox);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Leaving the percent box recalculates the totals, which include the commission.
        /// </summary>
        private void txtVisitorPer_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                CalcuteAmount();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// A typed commission amount sets the percent on the net total without tax and dues.
        /// </summary>
        private void txtVisitorAmount_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                decimal _amount;
                // Example: amount 45,000, net 1,000,000, tax 90,000 and dues 10,000 give a base of
                // 900,000, and the percent becomes 45,000 × 100 / 900,000 = 5, shown as "5". One
                // third of the base gives 33.3333, shown as "33.33".
                if (decimal.TryParse((sender as TextBox).Text, out _amount))
                {
                    decimal totallAmount = 0, Tax = 0, Due = 0;
                    decimal.TryParse(txtTax.Text, out Tax);
                    decimal.TryParse(txtDues.Text, out Due);
                    decimal.TryParse(txtNettotallAmount.Text, out totallAmount);
                    decimal CMTotall = totallAmount - Tax - Due;
                    // With a zero base no percent can be derived, and the amount text is cleared.
                    // Amount text that is not a number leaves the percent as it was; the totals
                    // are recalculated in every case.
                    if (CMTotall != 0)
                        txtVisitorPer.Text = Math.Round(_amount * 100 / CMTotall, 4).ToString("0.##");
                    else
                        (sender as TextBox).Text = "";
                }
                CalcuteAmount();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region Keys

        private void MoveFocusNext()
        {
            // Focus moves on from the element that holds keyboard focus, not from the sender, so
            // the step starts wherever the Enter came from inside the control.
            UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
            if (keyboardFocus != null)
                keyboardFocus.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }

        /// <summary>
        /// Enter in the date, request number, clearing, currency rate and commission boxes moves
        /// on to the next box; the grid, the combos, the number and description boxes handle
        /// their own keys.
        /// </summary>
        private void UserControl_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key != Key.Enter)
                    return;
                DependencyObject source = e.OriginalSource as DependencyObject;
                if (source == null)
                    return;
                // The event's original source can be a part inside the date picker, so both the
                // picker itself and anything under it count as the date box.
                bool headerOrFooterBox = dtpDate.IsAncestorOf(source) || source == dtpDate
                    || source == txtRequestNumber || source == txtClearingDay || source == txtCurrencyPrice
                    || source == txtVisitorPer || source == txtVisitorAmount || source == txtVisitorAmount2;
                if (!headerOrFooterBox)
                    return;
                MoveFocusNext();
                e.Handled = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The shortcut keys shown on the buttons (shortcutKey): edit-close, print, edit-print,
        /// delete, close, confirm and definite. A key works only while its button is shown and
        /// enabled.
        /// </summary>
        private void UserControl_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // The pressed key goes through KeyboardShortcut, and the chain compares
                // KeyOperation, not e.Key, with the function keys.
                SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);
                Key key = (Key)(int)SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation;
                // The else-if chain runs at most one action per key, and a key whose button is
                // hidden or disabled does nothing.
                if (key == Key.F6 && IsUsable(btnEdit))
                    btnEdit_Click(btnEdit, null);
                else if (key == Key.F12 && IsUsable(splbtnJustPrint))
                    btnPrint_Click(splbtnJustPrint, null);
                else if (key == Key.F4 && IsUsable(splbtnPrint))
                    splbtnPrint_Click_1(splbtnPrint, null);
                else if (key == Key.F7 && IsUsable(btnDelete))
                    btnDelete_Click(btnDelete, null);
                else if (key == Key.F5 && IsUsable(btnCansel))
                    btnCansel_Click(btnCansel, null);
                else if (key == Key.F3 && IsUsable(btnConfirm))
                    btnConfirm_Click(btnConfirm, null);
                else if (key == Key.F2 && IsUsable(btnDefinite))
                    btnDefinite_Click(btnDefinite, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private static bool IsUsable(UIElement button)
        {
            return button.Visibility == Visibility.Visible && button.IsEnabled;
        }

        #endregion

        #region Save / status / delete

        /// <summary>
        /// The loaded pre-invoice may be changed: one is loaded, the edit date limit allows it.
        /// </summary>
        private bool CheckLoaded()
        {
            // PishFactor_ID 0 is the state of an empty page and the state after a delete, when
            // pishfactorEdit is a new PishFactor.
            if (pishfactorEdit == null || pishfactorEdit.PishFactor_ID == 0)
            {
                AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.FirstSelectFactor", "ابتدا پیش فاکتور را انتخاب کنید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Saves the edit: the form into a new PishFactor that replaces the loaded one
        /// (InsertEditFactor.EditPishFactor recycles the old one and inserts the new one).
        /// Returns the new id, 0 when nothing was saved.
        /// </summary>
        private int EditPishFactor()
        {
            if (!CheckLoaded())
                return 0;
            // canUserEdit_op464 is set outside this method; a false value stops the save before
            // anything is read from the form.
            if (!canUserEdit_op464)
            {
                AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.LimitedUser", "تاریخ عملیات کوچکتر از تاریخ مجاز برای ویرایش است"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return 0;
            }
            // A definite pre-invoice (FactoreRadifShode) can be edited only by a user with option
            // 425 on.
            if (pishfactorEdit.PishFactor_Status == (int)InsertFishFactor.StatusPishFactor.FactoreRadifShode
                && !new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(425, null))
            {
                AsanMessageBox.csAsanMessageBox.Show("این پیش فاکتور قطعی شده و قابل ویرایش نمی باشد", "خطا", MessageBoxButton.OK, MessageBoxImage.Error);
                return 0;
            }
            // Open cell edits are ended first so typed values are in lstfactor before the rows are
            // filtered and checked.
            FactorScreenShared.EndEdit(grdFactorSale);
            // Rows with no product, such as the trailing blank row, are not saved.
            List<ClassFactorDetail> rows = lstfactor.Where(w => (w.FactorDetail_ProductID ?? 0) > 0).ToList();
            if (!FactorScreenShared.CheckRows(rows, CustomerFrm, dtpDate.SelectedDateTime, null))
                return 0;
            // The totals are recomputed so txtNettotallAmount matches the checked rows before it
            // is read into the total.
            CalcuteAmount();

            decimal net = 0;
            decimal.TryParse(txtNettotallAmount.Text, out net);
            int idVisitor, clearingDay;
            double visitorPer;
            decimal visitorAmount, currencyPrice;
            ReadVisitorAndClearing(out idVisitor, out visitorPer, out visitorAmount, out clearingDay, out currencyPrice);
            decimal requestNumber;
            // A customer currency id above 1 is used; otherwise the currency is 1. The .Value is
            // reached only when the id is above 1, so it is never null there.
            int currencyId = CustomerFrm.CustomerCode.Currency_ID > 1 ? CustomerFrm.CustomerCode.Currency_ID.Value : 1;
            // The clearing date is worked out even when there are no clearing days (it then equals
            // the invoice date) and passed to InsertEditFactor, while the record's own field gets
            // null in that case.
            DateTime clearingDate = dtpDate.SelectedDateTime.Value.AddDays(clearingDay);

            PishFactor pf = new PishFactor();
            // The stored refer type is kept, and ReferFactor is used only when the loaded record
            // has none.
            pf.PishFactor_ReferID = pishfactorEdit.PishFactor_ReferID ?? ReferFactor;
            pf.PishFactor_FactorNum = pishfactorEdit.PishFactor_FactorNum;
            pf.PishFactor_FactorDate = dtpDate.SelectedDateTime.Value;
            pf.PishFactor_DateSet = DateTime.Now;
            pf.PishFactor_USID = SharedClassStatic.USID;
            pf.PishFactor_CompanyID = pishfactorEdit.PishFactor_CompanyID;
            pf.PishFactor_CustomerID = CustomerFrm.CustomerCode.Customer_ID;
            pf.PishFactor_CustomerCoding = CustomerFrm.CustomerCode.Customer_Coding;
            // A float entry whose id is 0 or missing counts as no float, and the customer float is
            // then null.
            pf.PishFactor_CustomerFloatID = (cmbfloat.SelectedItem as csCodingfloatRefer)?.CodingfloatRefer_floatCodeID > 0 ? (cmbfloat.SelectedItem as csCodingfloatRefer).CodingfloatRefer_floatCodeID : (int?)null;
            pf.PishFactor_VisitorID = idVisitor > 0 ? idVisitor : (int?)null;
            pf.PishFactor_VisitorPercent = idVisitor > 0 ? visitorPer : (double?)null;
            pf.PishFactor_VisitorAmount = idVisitor > 0 ? visitorAmount : (decimal?)null;
            // With a visitor, the coding read when the visitor was chosen is used, with the loaded
            // record's coding as a fallback. Without a visitor the coding is null.
            pf.PishFactor_VisitorCoding = idVisitor > 0 ? (visitorCoding ?? pishfactorEdit.PishFactor_VisitorCoding) : null;
            // The visitor float falls back to the loaded one when no float is chosen but a visitor
            // is, and is null without a visitor. The customer float above has no such fallback.
            pf.PishFactor_VisitorFloatID = (cmbfloatVisitor.SelectedItem as csCodingfloatRefer)?.CodingfloatRefer_floatCodeID > 0 ? (cmbfloatVisitor.SelectedItem as csCodingfloatRefer).CodingfloatRefer_floatCodeID : (idVisitor > 0 ? pishfactorEdit.PishFactor_VisitorFloatID : null);
            pf.PishFactor_Description = txtFactorDescription.Text;
            pf.PishFactor_TotalAmount = net;
            pf.PishFactor_ClearingDate = clearingDay > 0 ? clearingDate : (DateTime?)null;
            // Request number text that is not a number keeps the loaded record's request number.
            pf.PishFactor_RequestNumber = decimal.TryParse(txtRequestNumber.Text, out requestNumber) ? requestNumber : pishfactorEdit.PishFactor_RequestNumber;
            pf.PishFactor_Status = pishfactorEdit.PishFactor_Status;
            // PishFactor_EditID links the new record to the record it replaces, by the old id.
            pf.PishFactor_EditID = pishfactorEdit.PishFactor_ID;
            pf.PishFactor_Recycle = false;

            int newID = new InsertEditFactor().EditPishFactor(pf, rows, currencyId, currencyPrice, clearingDate, pishfactorEdit);
            // A non-positive id, or the old id coming back, counts as not saved, and none of the
            // steps below run.
            if (newID <= 0 || newID == pishfactorEdit.PishFactor_ID)
                return 0;

            // Attachments and walk-in customer details are stored against the new id, not the old
            // one.
            new SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.ClassAttachmentFile().SaveFileAttachment(lstFile, newID, ReferFactor);
            Save_otherCustomer_Data(newID);
            // The loaded record becomes the object built here, so later reads of its number and
            // status see the saved values.
            pishfactorEdit = pf;
            return newID;
        }

        /// <summary>
        /// The visitor, the visitor's percent and amount, the clearing days and the currency price
        /// (1 when the currency panel is hidden or the text is no number) as the form shows them.
        /// </summary>
        private void ReadVisitorAndClearing(out int idVisitor, out double visitorPer, out decimal visitorAmount, out int clearingDay, out decimal currencyPrice)
        {
            // Every value whose text does not parse comes out as 0. Example: clearing text "30"
            // gives 30 days, and text that is not a number gives 0, which means no clearing date.
            int.TryParse((cmbVisitor.SelectedItem as ComboBoxItem)?.Tag?.ToString(), out idVisitor);
            double.TryParse(txtVisitorPer.Text, out visitorPer);
            decimal.TryParse(txtVisitorAmount.Text, out visitorAmount);
            int.TryParse(txtClearingDay.Text, out clearingDay);
            // Example: with the rate panel hidden the rate is 1, even if txtCurrencyPrice still
            // holds a number.
            if (stpCurrencyPrice.Visibility != Visibility.Visible || !decimal.TryParse(txtCurrencyPrice.Text, out currencyPrice))
                currencyPrice = 1;
        }

        /// <summary>
        /// The walk-in customer's details go with the new pre-invoice id, as the register screen
        /// stores them (Factor.Save_otherCustomer_Data with the pre-invoice column).
        /// </summary>
        private void Save_otherCustomer_Data(int _PishFactorID)
        {
            // Details are stored only for a walk-in customer with a non-blank name and a positive
            // pre-invoice id.
            if (CustomerFrm.CustomerCode.OtherCustomer && !string.IsNullOrWhiteSpace(winOtherCustomer.CustomerName) && _PishFactorID > 0)
            {
                // A context of its own is opened for this one insert and disposed after the
                // submit; OtherCustomerID is read after SubmitChanges.
                using (AccountingDataContextDataContext _db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    OtherCustomer otherCustomerNew = new OtherCustomer();
                    otherCustomerNew.OtherCustomer_CustomerName = winOtherCustomer.CustomerName;
                    otherCustomerNew.OtherCustomer_CustomerMobile = winOtherCustomer.CustomerMobile;
                    otherCustomerNew.OtherCustomer_CustomerTell = winOtherCustomer.CustomerTell;
                    otherCustomerNew.OtherCustomer_CustomerAddress = winOtherCustomer.CustomerAddress;
                    otherCustomerNew.OtherCustomer_PishFactorID = _PishFactorID;
                    _db.OtherCustomers.InsertOnSubmit(otherCustomerNew);
                    _db.SubmitChanges();
                    OtherCustomerID = otherCustomerNew.OtherCustomer_ID;
                }
            }
        }

        /// <summary>
        /// accessQuestion is handed to the main window's closeWin; in this code only the cancel
        /// button passes true.
        /// </summary>
        private void CloseScreen(bool accessQuestion)
        {
            Design.Classes.StaticVariable.mainWindows.closeWin(this, accessQuestion);
        }

        /// <summary>
        /// Edit and close.
        /// </summary>
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The number is read before the save because EditPishFactor replaces
                // pishfactorEdit; the new record carries the same number.
                decimal number = pishfactorEdit.PishFactor_FactorNum ?? 0;
                if (EditPishFactor() > 0)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.FactorNumber", "شماره پیش فاکتور") + " " + number.ToString("#.##") + " " + Lang.ChangLanguage("Message.SuccessfullyEdited", "با موفقیت ویرایش شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    CloseScreen(false);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Sends the status change of the loaded order to the dashboard when the screen was opened
        /// from it.
        /// </summary>
        private void NotifyDashBoard(string status, bool confirm)
        {
            // The dashboard is told nothing unless the screen came from it and both the connection
            // and the proxy are set.
            if (!IsDashBoard || DashBoardConnection == null || DashBoardProxy == null)
                return;
            decimal number = pishfactorEdit.PishFactor_FactorNum ?? 0;
            // confirm is true only on the definite path (btnDefinite_Click); status changes send a
            // verify message instead.
            if (confirm)
                new OrderManagement().SendConfirmOrdersToServer(number, status, DateTime.Now, DashBoardProxy, DashBoardConnection, AsanMainWindow, winDashboard);
            else
                new OrderManagement().SendVerifyOrderToServer(number, status, DateTime.Now, DashBoardProxy, DashBoardConnection, AsanMainWindow, winDashboard);
        }

        /// <summary>
        /// Sets the status of the loaded pre-invoice (SetPishFactor_Status records the user and
        /// date of a confirmation), writes its history and tells the dashboard.
        /// </summary>
        private bool ChangeStatus(InsertFishFactor.StatusPishFactor status, string eventTitle)
        {
            if (!CheckLoaded())
                return false;
            // The stored status is changed first. The related invoice id is passed as 0 when there
            // is none.
            if (!new InsertEditFactor().SetPishFactor_Status(pishfactorEdit.PishFactor_ID, (int)status, SharedClassStatic.USID, pishfactorEdit.PishFactor_FactorID ?? 0))
                return false;
            // The local status changes only after the stored change succeeded, so a failure leaves
            // the screen as it was.
            pishfactorEdit.PishFactor_Status = (int)status;
            // Example: number 125 gives "125" with "#.##", while number 0 formats as empty text.
            // The date uses the current culture's calendar.
            string eventText = eventTitle + " " + (pishfactorEdit.PishFactor_FactorNum ?? 0).ToString("#.##") + " " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " " + SharedClassStatic.UserFullName;
            new PishFactorHistoiesManagement().InsertHistory(pishfactorEdit.PishFactor_ID, pishfactorEdit.PishFactor_FactorNum, ReferFactor, (int)status, eventTitle, eventText);
            // The status goes to the dashboard as its number in text form.
            NotifyDashBoard(((int)status).ToString(), false);
            return true;
        }

        /// <summary>
        /// Writes the history of the loaded pre-invoice at its present status: the title, and the
        /// title with the number and the user.
        /// </summary>
        private void WriteHistory(string title)
        {
            // The history text here has no time stamp, unlike the text built in ChangeStatus.
            new PishFactorHistoiesManagement().InsertHistory(pishfactorEdit.PishFactor_ID, pishfactorEdit.PishFactor_FactorNum, ReferFactor, pishfactorEdit.PishFactor_Status, title, title + " " + (pishfactorEdit.PishFactor_FactorNum ?? 0).ToString("#.##") + " " + SharedClassStatic.UserFullName);
        }

        /// <summary>
        /// After a confirmation is withdrawn: the history, the dashboard told when the screen was
        /// opened from it, and the screen closed.
        /// </summary>
        private void AfterCancel(string title)
        {
            WriteHistory(title);
            // The withdrawal is sent to the dashboard with status text "0".
            if (IsDashBoard && DashBoardConnection != null && DashBoardProxy != null)
                new OrderManagement().SendNotVerifiPishfactorToServer(pishfactorEdit.PishFactor_FactorNum ?? 0, "0", DateTime.Now, DashBoardProxy, DashBoardConnection, AsanMainWindow, winDashboard);
            CloseScreen(false);
        }

        /// <summary>
        /// Confirmation of a pre-invoice / order (status FactureTaeed).
        /// </summary>
        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // On success the confirmation message shows and the screen closes; on failure the
                // screen stays without a message.
                if (ChangeStatus(InsertFishFactor.StatusPishFactor.FactureTaeed, Lang.ChangLanguage("General.SetConfim", "تایید شده")))
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("General.SetConfim", "تایید شده"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    CloseScreen(false);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Dashboard: confirmed and handed on to the sales expert (status FactuorDar_Entezar).
        /// </summary>
        private void BtnConfirmAndSendToExpert_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The screen closes only when the status change succeeded.
                if (ChangeStatus(InsertFishFactor.StatusPishFactor.FactuorDar_Entezar, "تأیید و ارسال برای کارشناس"))
                    CloseScreen(false);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Dashboard: the confirmation is withdrawn (CancelDashBoardPishFactorStatus: new becomes
        /// deactivated, confirmed becomes new).
        /// </summary>
        private void BtnCancelConfirmAndSendToExpert_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!CheckLoaded())
                    return;
                // The local status is not updated here because the screen closes right after the
                // history is written.
                if (new InsertEditFactor().CancelDashBoardPishFactorStatus(pishfactorEdit.PishFactor_ID, SharedClassStatic.USID))
                {
                    AfterCancel("عدم تأیید");
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Cancels the confirmation of a confirmed pre-invoice (CancelPishFactor_Status: back to
        /// new).
        /// </summary>
        private void btnCancelDefinite_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!CheckLoaded())
                    return;
                if (new InsertEditFactor().CancelPishFactor_Status(pishfactorEdit.PishFactor_ID, SharedClassStatic.USID))
                {
                    // The local status becomes New before AfterCancel writes the history, so the
                    // history records New.
                    pishfactorEdit.PishFactor_Status = (int)InsertFishFactor.StatusPishFactor.New;
                    AfterCancel("لغو تأیید");
                }
                else
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("General.NotConfim", "تایید نشده"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Makes the pre-invoice definite: the invoice is issued from it. SaveFactor posts a
        /// pre-invoice (33) as a sale and an order (46) as a purchase, numbers the invoice, and
        /// with the pre-invoice id sets its status to FactoreRadifShode with the new invoice id.
        /// </summary>
        private void btnDefinite_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!CheckLoaded())
                    return;
                // A pre-invoice that is already definite is refused, so one pre-invoice cannot
                // issue two invoices from this screen.
                if (pishfactorEdit.PishFactor_Status == (int)InsertFishFactor.StatusPishFactor.FactoreRadifShode)
                {
                    AsanMessageBox.csAsanMessageBox.Show("این پیش فاکتور قطعی شده است", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                // CommitEdit pushes the open cell's value into its row before the rows are
                // filtered.
                grdFactorSale.CommitEdit();
                List<ClassFactorDetail> rows = lstfactor.Where(w => (w.FactorDetail_ProductID ?? 0) > 0).ToList();
                // One message covers all four cases: no goods rows, no customer, a non-positive
                // customer id, and no date.
                if (rows.Count == 0 || CustomerFrm.CustomerCode == null || CustomerFrm.CustomerCode.Customer_ID <= 0 || dtpDate.SelectedDateTime == null)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowSelectProduct", "در تمامی ردیفها باید محصول انتخاب شود"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                // A store must be chosen for rows whose refer is 41 or 56; other rows may have
                // none.
                if (rows.Any(w => w.FactorDetail_StoreID == null && (w.FactorDetail_ReferFactoDetailID == 41 || w.FactorDetail_ReferFactoDetailID == 56)))
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllMustSelectedRepository", "در تمامی ردیفها باید انبار انتخاب شود"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                // The totals are recomputed so the footer boxes read below match the rows.
                CalcuteAmount();
                decimal total = 0, discount = 0, tax = 0, dues = 0;
                decimal.TryParse(txttotallAmount.Text, out total);
                decimal.TryParse(txtDiscount.Text, out discount);
                decimal.TryParse(txtTax.Text, out tax);
                decimal.TryParse(txtDues.Text, out dues);
                int idVisitor, clearingDay;
                double visitorPer;
                decimal visitorAmount, currencyPrice;
                ReadVisitorAndClearing(out idVisitor, out visitorPer, out visitorAmount, out clearingDay, out currencyPrice);
                // An order (Last_Order) issues a Last_My invoice, and any other refer issues a
                // Last_Sales invoice; the same value is used for the number proposal below.
                int invoiceRefer = ReferFactor == (int)InsertFishFactor.ReferFactor.Last_Order ? (int)InsertFishFactor.ReferFactor.Last_My : (int)InsertFishFactor.ReferFactor.Last_Sales;

                AccountingDataContext.Factor fa = new AccountingDataContext.Factor();
                fa.Factor_ReferID = invoiceRefer;
                fa.Factor_CustomerID = CustomerFrm.CustomerCode.Customer_ID;
                fa.Factor_VisitorID = idVisitor > 0 ? idVisitor : (int?)null;
                fa.Factor_VisitorPercent = idVisitor > 0 ? visitorPer : (double?)null;
                fa.Factor_VisitorAmount = idVisitor > 0 ? visitorAmount : (decimal?)null;
                fa.Factor_USID = SharedClassStatic.USID;
                // The request number is stored as the raw text, not parsed.
                fa.Factor_RequestID = txtRequestNumber.Text;
                fa.Factor_FactorDate = dtpDate.SelectedDateTime.Value;
                fa.Factor_Description = txtFactorDescription.Text;
                fa.Factor_DateSet = DateTime.Now;
                // The number starts as null, so SaveFactor numbers the invoice unless the question
                // below sets one.
                fa.Factor_FactorNum = null;
                // Option 422 (with manual invoice numbers, option 404): the invoice number is
                // asked, the next number of the invoice type proposed; otherwise SaveFactor
                // numbers it.
                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(404, null)
                    && new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(422, null))
                {
                    decimal proposed;
                    // A separate context (GetContaxta(1)) serves only the number proposal and is
                    // disposed before the question window opens.
                    using (AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                    {
                        proposed = new InsertEditFactor().GetFactorNumber(invoiceRefer, 0, db);
                    }
                    winFactorNumberQuestion question = new winFactorNumberQuestion(proposed) { WindowStartupLocation = WindowStartupLocation.CenterScreen };
                    question.ShowDialog();
                    // Whatever number the question window returns is used as the invoice number.
                    fa.Factor_FactorNum = question.FactorNumber;
                }
                fa.Factor_Recycle = false;
                fa.Factor_TotalAmount = total;
                fa.Factor_TotalDiscount = discount;
                fa.Factor_TotalTax = tax;
                fa.Factor_TotalDues = dues;
                fa.Factor_ClearingDate = clearingDay > 0 ? dtpDate.SelectedDateTime.Value.AddDays(clearingDay) : (DateTime?)null;
                // The company comes from SharedClassStatic, while an edit (EditPishFactor) keeps
                // the loaded record's company.
                fa.Factor_CompanyID = SharedClassStatic.CompanyID;

                // A coding of 0 stands for no primary float coding chosen.
                long primeryFloatCoding = (cmbPrimeryfloatCoding.SelectedItem as csPrimeryFloatCodingDetail)?.ParentCoding_Coding ?? 0;
                long primeryFloatCodingVisitor = (cmbPrimeryfloatCodingVisitor.SelectedItem as csPrimeryFloatCodingDetail)?.ParentCoding_Coding ?? 0;
                List<csCodingfloatRefer> floatRefer = new List<csCodingfloatRefer>();
                // The customer float goes in only with an id above 0; the visitor float also needs
                // a chosen visitor.
                if ((cmbfloat.SelectedItem as csCodingfloatRefer)?.CodingfloatRefer_floatCodeID > 0)
                    floatRefer.Add(cmbfloat.SelectedItem as csCodingfloatRefer);
                if (idVisitor > 0 && (cmbfloatVisitor.SelectedItem as csCodingfloatRefer)?.CodingfloatRefer_floatCodeID > 0)
                    floatRefer.Add(cmbfloatVisitor.SelectedItem as csCodingfloatRefer);
                int FactorID, reciveID;
                decimal accountNum;
                // The invoice refer lives in fa, while ReferFactor passes the pre-invoice refer.
                // The last argument, the pre-invoice id, lets SaveFactor mark the pre-invoice.
                new InsertEditFactor().SaveFactor(fa, primeryFloatCoding, primeryFloatCodingVisitor, rows, floatRefer, ReferFactor, txtRequestNumber.Text, total, 1, currencyPrice,
                    out FactorID, out accountNum, out reciveID, null, 1, 0, 0, false, null, pishfactorEdit.PishFactor_ID);
                // With no invoice id, the status, history, dashboard and message steps are all
                // skipped, and btnPrint_Click sees the status unchanged.
                if (FactorID <= 0)
                    return;
                pishfactorEdit.PishFactor_Status = (int)InsertFishFactor.StatusPishFactor.FactoreRadifShode;
                WriteHistory(Lang.ChangLanguage("General.Definite", "قطعی شده"));
                NotifyDashBoard(((int)InsertFishFactor.StatusPishFactor.FactoreRadifShode).ToString(), true);
                // The number shown is fa.Factor_FactorNum as it stands after SaveFactor; a null
                // number shows as empty text.
                AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.FactorNumber", "شماره فاکتور") + " " + (fa.Factor_FactorNum ?? 0).ToString("#.##") + " " + Lang.ChangLanguage("Message.Saved", "ذخیره شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                // From the print-only button the invoice is printed next, so the screen stays.
                if (sender != splbtnJustPrint)
                    CloseScreen(false);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The delete asks for confirmation, then resets the page or closes the screen.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!CheckLoaded())
                    return;
                if (AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantDelete", "آیا می خواهید این پیش فاکتور حذف شود؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                    return;
                // The number is read before the delete because pishfactorEdit is replaced right
                // after.
                decimal number = pishfactorEdit.PishFactor_FactorNum ?? 0;
                if (new InsertEditFactor().DeletePishFactor(pishfactorEdit))
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.FactorNumber", "شماره پیش فاکتور") + " " + number.ToString("#.##") + " " + Lang.ChangLanguage("Message.WasRemovedSuccessfully", "با موفقیت حذف شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    pishfactorEdit = new PishFactor();
                    // A fresh list with one blank row replaces the rows, then the grid is detached
                    // and handed the new list.
                    lstfactor = new List<ClassFactorDetail>() { new ClassFactorDetail() { visible = Visibility.Visible } };
                    UpdateLayoutDataGrid();
                    grdFactorSale.ItemsSource = lstfactor;
                    // The search page (type 3) starts over; a screen opened for one pre-invoice
                    // has nothing left to show.
                    if (type == 3)
                        LoadPage();
                    else
                        CloseScreen(false);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// This is the only close in this code that passes true to CloseScreen.
        /// </summary>
        private void btnCansel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                CloseScreen(true);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region Print

        /// <summary>
        /// One button per print file of this refer type in each split button's drop-down; the
        /// buttons of the edit-and-print list save first.
        /// </summary>
        private void FillPrintPanel(StackPanel panel, RoutedEventHandler click)
        {
            // The panel is cleared first so a repeated Loaded does not stack buttons. Each button
            // carries its print file in Tag, which PrintPishFactor reads.
            panel.Children.Clear();
            foreach (Report.fld_Report.csReportFilePrint item in new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", ReferFactor))
            {
                item.pButton.Click += click;
                panel.Children.Add(item.pButton);
            }
        }

        /// <summary>
        /// The edit-and-print drop-down gets the print files, each wired to EditPrint_Click.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                FillPrintPanel(stpPrint, EditPrint_Click);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The print-only drop-down gets the print files, each wired to Print_Click.
        /// </summary>
        private void splbtnJustPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                FillPrintPanel(stpJustPrint, Print_Click);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints the pre-invoice of the given id with the print file in the button's Tag
        /// (csPrintPrepare.factorPrint reads pre-invoices for refer 33 and 46). Print option 8
        /// of the user is checked first.
        /// </summary>
        private void PrintPishFactor(object sender, int pishFactorID, decimal number)
        {
            // A button without a Tag gives an empty file name, and a non-positive id or an empty
            // file name stops the print without a message.
            string fileName = (sender as Button)?.Tag?.ToString() ?? "";
            if (pishFactorID <= 0 || fileName == "")
                return;
            bool IsValidUser = true;
            // IsValidUser starts true, and the option check can set it to false for this refer
            // type.
            UserOprionDb.PrintFactorUserOption(8, ReferFactor, ref IsValidUser);
            if (!IsValidUser)
            {
                AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.UOPrintACD", "شما مجوز چاپ این بخش را ندارید") + "\n" + Lang.ChangLanguage("Message.UORecivePermissionACD", "برای دریافت مجوز با مدیر سیستم هماهنگ شود"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            // An order (46) prints under the order heading; any other refer prints under the
            // pre-invoice heading.
            string header = ReferFactor == 46 ? Lang.ChangLanguage("Order", "سفارش") : Lang.ChangLanguage("General.PishFactor", "پیش فاکتور");
            new Report.fld_Report.csPrintPrepare().factorPrint(pishFactorID, ReferFactor, fileName, SharedClassStatic.USID, header, null);
            // FactorId_ForPrintstatus keeps the id of the last pre-invoice sent to print.
            FactorId_ForPrintstatus = pishFactorID;
        }

        /// <summary>
        /// A print-only click prints the loaded record with the file of the button that was
        /// clicked.
        /// </summary>
        private void Print_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CheckLoaded())
                    PrintPishFactor(sender, pishfactorEdit.PishFactor_ID, pishfactorEdit.PishFactor_FactorNum ?? 0);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Saves the edit, prints the new pre-invoice with the chosen file, and closes.
        /// </summary>
        private void EditPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The print uses the id returned by the save, not the replaced record's id, and
                // nothing prints when the save fails.
                int id = EditPishFactor();
                if (id > 0)
                {
                    PrintPishFactor(sender, id, pishfactorEdit.PishFactor_FactorNum ?? 0);
                    CloseScreen(false);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The split button itself: edit and print with the first print file.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The drop-down may be empty before the split button's Loaded has run, so it is
                // filled here when needed; the first child is the first print file.
                if (stpPrint.Children.Count == 0)
                    FillPrintPanel(stpPrint, EditPrint_Click);
                // With no print files, nothing is saved and nothing is printed.
                if (stpPrint.Children.Count > 0)
                    EditPrint_Click(stpPrint.Children[0], null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The print-only split button itself: in the confirm modes (4, 7) it confirms first, in
        /// the definite modes (5, 8) it makes definite first (the caption says so), then prints
        /// with the first print file.
        /// </summary>
        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (stpJustPrint.Children.Count == 0)
                    FillPrintPanel(stpJustPrint, Print_Click);
                if (stpJustPrint.Children.Count == 0)
                    return;
                // In the confirm modes only a New record is confirmed first; any other status goes
                // straight to printing. A failed confirmation stops the print.
                if ((type == 4 || type == 7) && pishfactorEdit.PishFactor_Status == (int)InsertFishFactor.StatusPishFactor.New)
                {
                    if (!ChangeStatus(InsertFishFactor.StatusPishFactor.FactureTaeed, Lang.ChangLanguage("General.SetConfim", "تایید شده")))
                        return;
                }
                else if ((type == 5 || type == 8) && pishfactorEdit.PishFactor_Status != (int)InsertFishFactor.StatusPishFactor.FactoreRadifShode)
                {
                    // splbtnJustPrint is passed as the sender so btnDefinite_Click keeps the
                    // screen open. Success is read from the status, since the method returns
                    // nothing and catches its own exceptions.
                    btnDefinite_Click(splbtnJustPrint, null);
                    if (pishfactorEdit.PishFactor_Status != (int)InsertFishFactor.StatusPishFactor.FactoreRadifShode)
                        return;
                }
                // Print_Click prints pishfactorEdit's id with the first print file.
                Print_Click(stpJustPrint.Children[0], null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region Menus

        /// <summary>
        /// The product of the selected row opens in its definition window; a saved product is
        /// filled back into the list.
        /// </summary>
        private void MenuEditProduct_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                ClassFactorDetail row = grdFactorSale.SelectedItem as ClassFactorDetail;
                if (row == null || (row.FactorDetail_ProductID ?? 0) == 0)
                    return;
                // Access right 297 is needed to open the product definition.
                if (!DataBase.ClassSettings.CheckAccessUser(297, null))
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.Commodity winCommodity = new Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.Commodity(row.FactorDetail_ProductID.Value, null, null, false);
                Window win = new Window
                {
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                    FontSize = FontSize,
                    FontFamily = FontFamily,
                    Content = winCommodity,
                    Width = 900,
                    Height = 600,
                };
                // The delete button of the product window is hidden when the window is opened from
                // here.
                winCommodity.btnDeleteCommodity.Visibility = Visibility.Collapsed;
                win.ShowDialog();
                // idSaveProduct above 0 means the product was saved. It is then looked up by id in
                // a new search control's product list, and only when found does it become
                // ProductSearch for productFillInlist.
                if (winCommodity.idSaveProduct > 0)
                {
                    SharedDLL.fld_ControlClass.csProduct helperObject = new SharedDLL.fld_Control.fld_SearchControl.ucSearchProduct().lstAllProduct.Where(w => w.Product_ID == winCommodity.idSaveProduct).FirstOrDefault();
                    if (helperObject != null && helperObject.Product_ID > 0)
                    {
                        ProductSearch = helperObject;
                        productFillInlist();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the stock card of the selected row's product; a row without a product does
        /// nothing.
        /// </summary>
        private void menuShowCardex_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ClassFactorDetail row = grdFactorSale.SelectedItem as ClassFactorDetail;
                if (row == null || (row.FactorDetail_ProductID ?? 0) == 0)
                    return;
                Report.SQLReport.Controls.Kardex.UcReportProductCardex cardex = new Report.SQLReport.Controls.Kardex.UcReportProductCardex(row.FactorDetail_ProductID.Value, null, null, 1, null, false, false, null, null, false);
                Window win = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, FontSize = FontSize, FontFamily = FontFamily, Content = cardex };
                win.ShowDialog();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the card of the chosen customer, by its coding and id; with no customer nothing
        /// opens.
        /// </summary>
        private void MenuCustomerCardex_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CustomerFrm.CustomerCode == null || CustomerFrm.CustomerCode.Customer_ID <= 0)
                    return;
                Report.SQLReport.Controls.CardIndex.UcReportCustomerCardex cardex = new Report.SQLReport.Controls.CardIndex.UcReportCustomerCardex(4, CustomerFrm.CustomerCode.Customer_Coding, CustomerFrm.CustomerCode.Customer_ID);
                Window win = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, FontSize = FontSize, FontFamily = FontFamily, Content = cardex };
                win.ShowDialog();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Shows the clearing-days label and box; no handler in this code hides them again.
        /// </summary>
        private void menuClearing_Click(object sender, RoutedEventArgs e)
        {
            txbClearing.Visibility = Visibility.Visible;
            txtClearingDay.Visibility = Visibility.Visible;
        }

        private void MenuFile_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The dialog works on lstFile, and its list replaces lstFile afterwards. These
                // files are stored only when EditPishFactor saves, against the new id.
                winFileAttachment f = new winFileAttachment(lstFile, pishfactorEdit.PishFactor_ID, ReferFactor, false);
                f.ShowDialog();
                lstFile = f.lstFileAttach;
                MenuFile.ToolTip = Lang.ChangLanguage("Message.With", "دارای") + " " + lstFile.Count + " " + Lang.ChangLanguage("General.ZamaFile", "فایل ضمیمه") + " ";
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// A discount amount per unit of each goods row (winPerProductDiscount): the row's first
        /// discount becomes that amount times the row's count.
        /// </summary>
        private void menuDiscountCalcWithAnyProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                winPerProductDiscount win = new winPerProductDiscount { WindowStartupLocation = WindowStartupLocation.CenterScreen, FontFamily = FontFamily, FontSize = FontSize };
                win.ShowDialog();
                // A zero or negative amount, which includes closing the dialog, changes nothing.
                if (win.DiscountAmount <= 0)
                    return;
                bool onNet = Takhfif2OnNet();
                // Rows with refer 42 to 45 and rows without a product are skipped. Example: 500
                // per unit on a row showing 3 gives a first discount of 1,500.
                foreach (ClassFactorDetail row in lstfactor.Where(w => (w.FactorDetail_ProductID ?? 0) > 0 && !(w.FactorDetail_ReferFactoDetailID >= 42 && w.FactorDetail_ReferFactoDetailID <= 45)))
                {
                    row.FactorDetail_DiscountAmount = win.DiscountAmount * row.DisplayCount;
                    // Each row is recalculated in the DisAmount1 mode after its discount amount is
                    // set.
                    fdClass.CalcForFactor(row, onNet, Percent_Amount_Factor.DisAmount1);
                }
                // The grid is detached and handed the list again so it shows the changed values,
                // then the totals follow.
                UpdateLayoutDataGrid();
                grdFactorSale.ItemsSource = lstfactor;
                CalcuteAmount();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Tax and dues for every goods row (winAddTaxDues): by fee amount the figures are
        /// percents of the row's net; by product count they are amounts per unit of the count.
        /// </summary>
        private void menuCalcTaxDues_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                winAddTaxDues win = new winAddTaxDues { WindowStartupLocation = WindowStartupLocation.CenterScreen };
                win.ShowDialog();
                // Zero for both figures, which includes closing the dialog, changes nothing.
                if (win.TaxPercent == 0 && win.DuesPercent == 0)
                    return;
                bool onNet = Takhfif2OnNet();
                foreach (ClassFactorDetail row in lstfactor.Where(w => (w.FactorDetail_ProductID ?? 0) > 0))
                {
                    // With Tedad, the figures are amounts per unit. Example: tax 200 on a row
                    // showing 5 gives 1,000. Each amount is followed by its own recalculation so
                    // the next step reads the updated row.
                    if (win.Tedad)
                    {
                        row.FactorDetail_TaxAmount = win.TaxPercent * row.DisplayCount;
                        fdClass.CalcForFactor(row, onNet, Percent_Amount_Factor.TaxAmount);
                        row.FactorDetail_DuesAmount = win.DuesPercent * row.DisplayCount;
                        fdClass.CalcForFactor(row, onNet, Percent_Amount_Factor.AvarezAmount);
                    }
                    else
                    {
                        // Without Tedad, the figures become the row's tax and dues percents, and
                        // one recalculation covers both.
                        row.FactorDetail_TaxPercent = (double)win.TaxPercent;
                        row.FactorDetail_DuesPercent = (double)win.DuesPercent;
                        fdClass.CalcForFactor(row, onNet, null);
                    }
                }
                UpdateLayoutDataGrid();
                grdFactorSale.ItemsSource = lstfactor;
                CalcuteAmount();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Sets the fee of every goods row from the product record, per unit of the row's unit
        /// (the stored prices are per third unit; CalcuteFeeAmount scales them), then recalculates.
        /// </summary>
        private void SetRowsFee(Func<Product, decimal?> price)
        {
            // Each distinct product is read once in a single query; with no goods rows the method
            // returns before opening a context.
            List<int> ids = lstfactor.Where(w => (w.FactorDetail_ProductID ?? 0) > 0).Select(s => s.FactorDetail_ProductID.Value).Distinct().ToList();
            if (ids.Count == 0)
                return;
            Dictionary<int, decimal?> prices;
            using (AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
            {
                // ToList runs the query before the price delegate is applied, so the delegate runs
                // in memory on the loaded products.
                prices = db.Products.Where(w => ids.Contains(w.Product_ID)).ToList().ToDictionary(k => k.Product_ID, price);
            }
            bool onNet = Takhfif2OnNet();
            foreach (ClassFactorDetail row in lstfactor.Where(w => (w.FactorDetail_ProductID ?? 0) > 0))
            {
                decimal? fee;
                // A row whose product has no price (null) keeps its fee.
                if (!prices.TryGetValue(row.FactorDetail_ProductID.Value, out fee) || fee == null)
                    continue;
                row.FactorDetail_Fee = fee.Value;
                // CalcuteFeeAmount scales the fee to the row's unit before the row's amounts are
                // recalculated.
                CalcuteFeeAmount(row);
                fdClass.CalcForFactor(row, onNet, null);
            }
            UpdateLayoutDataGrid();
            grdFactorSale.ItemsSource = lstfactor;
            CalcuteAmount();
        }

        /// <summary>
        /// The last buy fee of each product becomes the rows' fee.
        /// </summary>
        private void MenuSetBuyPrice_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SetRowsFee(p => p.Product_LastFeeBuy);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The primary sale fee of each product becomes the rows' fee.
        /// </summary>
        private void MenuSetSellPrice_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SetRowsFee(p => p.Product_PrimeryFiSale);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The average buy fee of each product becomes the rows' fee.
        /// </summary>
        private void MenuSetSellPriceto_avgBuy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SetRowsFee(p => p.Product_AvgFeeBuy);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion
    }
}
