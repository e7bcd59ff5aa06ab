/*
 * Handles deleting, adding rows, totals and keyboard navigation for the production register
 * control, which is one part of the partial class ucProduceRegister. Refer sets the mode. With 1
 * the control works on a production document, deleted by IdDocHeader and IDHavale. With 2 it works
 * on a production formula, deleted by FrmCode. Rows are kept in the shared Prdetail list bound to
 * grdListProduceProduct, and adding or replacing rows rebinds the grid by setting ItemsSource to
 * null and back. KeyboardShortcut.getKey decodes shortcut keys, which then call the same click
 * handlers as the buttons. Most handlers pass errors to ClassExceptions.exeption instead of
 * letting them propagate.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Data.SqlClient;
using System.Linq;
using FarsiLibrary.Utils;
using System.Data;
using System.Transactions;
using FarsiLibrary.WPF;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Produce;
using AccountingDataContext;
using Design.DefinitionsWindows.fld_Produce.fld_Forms;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.DocumentEngine.OperationLoad;
using Design.Classes;
using static SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail;
using DataBase;
using StoreProduct = SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail.StoreProduct;

namespace Design.DefinitionsWindows.fld_Produce.fld_registernew
{
    using AsanMessageBox = SharedDLL.AsanMessageBox;

    /// <summary>
    /// Interaction logic for ucProduceRegister.xaml
    /// </summary>
    public partial class ucProduceRegister : UserControl
    {
        private void txtNumberForm_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Each typed chunk is accepted only if it parses as a decimal. For example "5"
                // passes, but "a" throws, so the catch marks the event handled and the character
                // never reaches the text box.
                Convert.ToDecimal(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        #region documentmethod
        /// <summary>
        /// Deletes the whole production document after a Yes/No confirmation. It passes IdDocHeader
        /// and IDHavale to DeleteDocumentProduce and closes this control through the main window
        /// only when that call returns true. A false result leaves the control open with no
        /// message.
        /// </summary>
        private void DeleteDocument()
        {
            try
            {
                if (AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantRemoveFactor", "آیا میخواهید سند تولید حذف گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    csProduceDetail s = grdListProduceProduct.ItemsSource as csProduceDetail;
                    bool result = new InsertEditDeleteProduce().DeleteDocumentProduce(IdDocHeader, IDHavale);
                    if (result)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantRemoveFactor", "حذف با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        StaticVariable.mainWindows.closeWin(this, true);
                    }
                }
            }
            catch (Exception g)
            {
                ClassExceptions.exeption(g);
            }
        }
        /// <summary>
        /// Deletes the current production formula identified by FrmCode. The access check with code
        /// 559 runs before the confirmation, so a user without that access never sees the question.
        /// </summary>
        private void DeleteFormul()
        {
            try
            {
               if(!DataBase.ClassSettings.CheckAccessUser(559))
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.You don't have permission for deleting formula", "اجازه حذف فرمول به شما داده نشده است."), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                if (AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantRemoveFactor", "آیا میخواهید فرمول تولید حذف گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // The control is closed only when the delete reports success. Otherwise it
                    // stays open with its data unchanged.
                    bool result = new InsertEditDeleteProduce().DeleteFormolProduce(FrmCode);
                    if (result)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantRemoveFactor", "حذف با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        StaticVariable.mainWindows.closeWin(this, true);
                    }
                }
            }
            catch (Exception g)
            {
                ClassExceptions.exeption(g);
            }
        }

        #endregion
        /// <summary>
        /// Chooses the delete path from Refer: 1 deletes the document and 2 deletes the formula.
        /// Any other value makes the button do nothing.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (Refer == 1)
                {
                    DeleteDocument();
                }
                else if (Refer == 2)
                {
                    DeleteFormul();
                }
            }
            catch (Exception g)
            {
                ClassExceptions.exeption(g);
            }
        }
        #region keyebord operation
        /// <summary>
        /// Copies the shortcut key texts held by KeyboardShortcut into the labels beside the save,
        /// edit, print and delete buttons. The labels then show the same keys that
        /// UserControl_PreviewKeyDown reacts to.
        /// </summary>
        void shortcutKey()
        {
            try
            {
                txbSave.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSaveNext;
                txbEdit.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSaveClose;
                txbSavePrint.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSavePrint;
                txbEditPrint.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKEditClose;
                txbPrint.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKPrint;
                txbDelete.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKDelete;
            }
            catch (Exception g)
            {
                ClassExceptions.exeption(g);
            }
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey must run first, because it sets the shared static
                // KeyboardShortcut.KeyOperation that the switch reads next.
                SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);

                switch (SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation)
                {
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.SaveNew:
                        // changeFocuse runs before every shortcut action, even when the matching
                        // button is hidden and the action is skipped. The visibility test keeps a
                        // hidden button's action unreachable from the keyboard as well.
                        changeFocuse();
                        if (btnSave.Visibility == Visibility.Visible)
                            btnSave_Click(sender, e);
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.SaveClose:
                        changeFocuse();
                        if (btnEdit.Visibility == Visibility.Visible)
                            btnEdit_Click(sender, e);
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.SaveNewPrint:
                        changeFocuse();
                        if (splbtnSavePrint.Visibility == Visibility.Visible)
                            this.SplbtnSavePrint_OnClick(sender, e);
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.SaveClosePrint:
                        changeFocuse();
                        if (splbtnEditPrint.Visibility == Visibility.Visible)
                            this.SplbtnEditPrint_OnClick(sender, e);
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.Print:
                        changeFocuse();
                        if (splbtnPrint.Visibility == Visibility.Visible)
                            this.SplbtnPrint_OnClick(sender, e);
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.Delete:
                        changeFocuse();
                        if (btnDelete.Visibility == Visibility.Visible)
                            this.btnDelete_Click(sender, e);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception g)
            {
                ClassExceptions.exeption(g);
            }
        }
        #endregion
        #region calculateMoney

        /// <summary>
        /// Reclassifies each row from its amounts, and rows of type 2 are never changed. A debit
        /// above zero sets type 3, otherwise a credit above zero sets type 1. For example, Bed=100
        /// with type 1 becomes 3. A row with both amounts at zero keeps its current type.
        /// </summary>
        void calculatetypeproductbedorbes()
        {
            try
            {
                foreach (var prm in Prdetail)
                {
                    if (prm.ProduceDetail_TotalAmountBed > 0 && prm.ProduceDetail_ProductAndCustomerType != 2)
                        prm.ProduceDetail_ProductAndCustomerType = 3;

                    else if (prm.ProduceDetail_TotalAmountBes > 0 && prm.ProduceDetail_ProductAndCustomerType != 2)
                        prm.ProduceDetail_ProductAndCustomerType = 1;
                }
            }
            catch (Exception g)
            {
                ClassExceptions.exeption(g);
            }
        }
        void calculatebedbes()
        {
            try
            {
                // Each amount is rounded to two decimals before subtracting, so rows (100.004, 0)
                // and (0, 50.5) give 100.00 − 50.50 = 49.5 as the difference.
                totalbed = Prdetail.Sum(w => Math.Round(w.ProduceDetail_TotalAmountBed, 2) - Math.Round(w.ProduceDetail_TotalAmountBes, 2));

                // A zero difference is written as a literal "0" instead of going through the
                // custom format string.
                if (totalbed == 0)
                    txtAccountDifferences.Text = "0";
                else
                    txtAccountDifferences.Text = totalbed.ToString("0.#,##");

                txtTotalDebt.Text = Prdetail.Sum(w => Math.Round(w.ProduceDetail_TotalAmountBed, 2)).ToString("0.#,##");
                txtTotalCredit.Text = Prdetail.Sum(w => Math.Round(w.ProduceDetail_TotalAmountBes, 2)).ToString("0.#,##");
            }
            catch (Exception g)
            {
                ClassExceptions.exeption(g);
            }
        }
        string calculateRemainNegative()
        {
            try
            {
                // Delegates the remaining-stock check for all rows to
                // LoadOperation.GetRemainProduct. If that call throws, the error is logged and the
                // method returns an empty string.
                string Negative = LoadOperation.GetRemainProduct(Prdetail);
                return Negative;
            }
            catch (Exception g)
            {
                ClassExceptions.exeption(g);
            }
            return "";
        }
        #endregion
        #region NewRow
        /// <summary>
        /// Appends a new empty editable row to Prdetail. An empty list always gets its first row.
        /// Otherwise a row is added only when the last row is complete, and nothing happens if it
        /// is not.
        /// </summary>
        void AddNewRow()
        {
            try
            {
                // With no rows yet, the first row is added without any completeness, stock or
                // totals check.
                if (Prdetail.Count == 0)
                {
                    csProduceDetail c = new csProduceDetail();
                    c.visible = Visibility.Visible; 
                    Prdetail.Add(c);
                    grdListProduceProduct.CancelEdit();
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = Prdetail;
                    MegdarKala = 1;
                    grdListProduceProduct.Focus();
                    grdListProduceProduct.SelectedIndex = grdListProduceProduct.Items.Count - 1;
                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns.Where(w => w.Header.ToString() == "شرح").FirstOrDefault());
                    grdListProduceProduct.Focus();
                    grdListProduceProduct.BeginEdit();
                }
                else if (Prdetail[Prdetail.Count - 1].ProduceDetail_ProduceID != null && (Prdetail[Prdetail.Count - 1].ProduceDetail_StoreID != 0 && Prdetail[Prdetail.Count - 1].ProduceDetail_StoreID != null) &&
                    (Prdetail[Prdetail.Count - 1].ProduceDetail_TotalAmountBed > 0 || Prdetail[Prdetail.Count - 1].ProduceDetail_TotalAmountBes > 0) ||
                    Prdetail[Prdetail.Count - 1].ProduceDetail_ProductAndCustomerID > 0 && Prdetail[Prdetail.Count - 1].ProduceDetail_ProductAndCustomerType == 2 && (Prdetail[Prdetail.Count - 1].ProduceDetail_TotalAmountBed > 0 || Prdetail[Prdetail.Count - 1].ProduceDetail_TotalAmountBes > 0))
                {
                    // Outside formula mode (Refer 2), ControlOption_Can_Sale_more_than_Stock can
                    // block the new row, and a false result returns before anything is added.
                    if (Refer != 2)
                        if (!ControlOption_Can_Sale_more_than_Stock())
                            return;

                    // Totals are recalculated before the new row is added, so they reflect the row
                    // just completed.
                    calculatebedbes();
                    csProduceDetail c = new csProduceDetail();
                    c.visible = Visibility.Visible; 
                    Prdetail.Add(c);
                    // The previous last row's visible flag is collapsed. Only the newly added row
                    // keeps Visible.
                    Prdetail[Prdetail.Count - 2].visible = Visibility.Collapsed;
                    // CancelEdit drops any pending cell edit before the grid is rebound. Setting
                    // ItemsSource to null and back makes the grid reload Prdetail so the added row
                    // appears.
                    grdListProduceProduct.CancelEdit();
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = Prdetail;
                    MegdarKala = 1;
                    grdListProduceProduct.Focus();
                    // Selects the new last row and puts the current cell on the column whose
                    // header equals the literal "شرح". FirstOrDefault gives a null column if no
                    // header matches.
                    grdListProduceProduct.SelectedIndex = grdListProduceProduct.Items.Count - 1;
                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns.Where(w => w.Header.ToString() == "شرح").FirstOrDefault());
                    grdListProduceProduct.Focus();
                    grdListProduceProduct.BeginEdit();
                }
            }
            catch (Exception g)
            {
                ClassExceptions.exeption(g);
            }

        }
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AddNewRow();
            }
            catch (Exception g)
            {
                ClassExceptions.exeption(g);
            }

        }
        #endregion
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The settings are applied to a copy of the column list. In fromStoreMan mode the
                // fee and debit/credit columns are left out of that copy, so the stored grid
                // settings with code 131 are not applied to them. They are not removed from the
                // grid itself.
                var gg = grdListProduceProduct.Columns.ToList();
                if (fromStoreMan)
                {
                    gg.Remove(colFeeAmount);
                    gg.Remove(colTotalAmountBed);
                    gg.Remove(colTotalAmountBes);
                }
                DataBase.ClassSettings CS = new DataBase.ClassSettings();
                CS.LoadSettingsDataGrid(gg, 131);
                // An empty date defaults to now, and a date already set before loading is kept.
                if (!dtpset.SelectedDateTime.HasValue)
                    dtpset.SelectedDateTime = DateTime.Now;
                if (Refer == 1)
                {
                    dtpset.Focus();
                }
                else if (Refer == 2)
                {
                    txtAdvancedtitle.Focus();
                    LoadMultiFormul();
                }
                // User option 468 turns on IsRondFee. Nothing here sets it back to false when the
                // option is off.
                if (new ClassUserOptions().CheckOption_BooleanValue(468))
                {
                    IsRondFee = true;
                }
                if (PishProduce_Count > 0)
                {
                    // Format "#.##" prints 2 as "2" and 2.5 as "2.5". setTextValu then runs with
                    // that value already in the box.
                    txtAdvancedConNum.Text = PishProduce_Count.ToString("#.##");
                    setTextValu();
                    txtAdvancedtitle.Focus();
                }

            }
            catch (Exception g)
            {
                ClassExceptions.exeption(g);
            }

        }
        private void txtNumberForm_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Return and Down both move focus on and are marked handled, so the text box never
                // processes either key.
                if (e.Key == Key.Return)
                {
                    changeFocuse();
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    changeFocuse();
                    e.Handled = true;
                }
            }
            catch (Exception g)
            {
                ClassExceptions.exeption(g);
            }
        }

        private void txtAdvancedConNum_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Down is intercepted here. Return keeps its normal behaviour in this box.
                if (e.Key == Key.Down)
                {
                    changeFocuse();
                    e.Handled = true;
                }
            }
            catch (Exception g)
            {
                ClassExceptions.exeption(g);
            }
        }

        private void txtAdvancedtitle_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Return and Down both jump to the first grid row, in the column whose
                // DisplayIndex is 3, and open it for editing. On an empty grid Items[0] throws,
                // and the catch logs it.
                if (e.Key == Key.Return)
                {
                    grdListProduceProduct.SelectedIndex = 0;
                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.Items[0], grdListProduceProduct.Columns.Where(s => s.DisplayIndex == 3).FirstOrDefault());
                    grdListProduceProduct.Focus();
                    grdListProduceProduct.BeginEdit();
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    grdListProduceProduct.SelectedIndex = 0;
                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.Items[0], grdListProduceProduct.Columns.Where(s => s.DisplayIndex == 3).FirstOrDefault());
                    grdListProduceProduct.Focus();
                    grdListProduceProduct.BeginEdit();
                    e.Handled = true;
                }
            }
            catch (Exception g)
            {
                ClassExceptions.exeption(g);
            }
        }

        private void chkActive_Checked_1(object sender, RoutedEventArgs e)
        {

        }

        private void chkActive_Unchecked_1(object sender, RoutedEventArgs e)
        {

        }

        private void grdListProduceProduct_KeyUp(object sender, KeyEventArgs e)
        {

        }
        private void m1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Matches the menu item by its header, using the same Lang.ChangLanguage key and
                // default that grdListProduceProduct_PreviewMouseRightButtonUp uses when it builds
                // the item. Changing one requires changing the other.
                if ((sender as MenuItem).Header.ToString() == Lang.ChangLanguage("General.Delete", "حذف"))
                {
                    DeleteRow();
                }
            }
            catch (Exception g)
            {
                ClassExceptions.exeption(g);
            }

        }

        private void grdListProduceProduct_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The menu is cleared and rebuilt on every right-click, so it always holds exactly
                // one delete item rather than gaining another item on each click.
                cnmbtn.Items.Clear();
                MenuItem m1 = new MenuItem();
                m1.Header = Lang.ChangLanguage("General.Delete", "حذف");
                m1.Click += m1_Click;
                cnmbtn.Items.Add(m1);
                grdListProduceProduct.ContextMenu = cnmbtn;
            }
            catch (Exception g)
            {
                ClassExceptions.exeption(g);
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                    StaticVariable.mainWindows.closeWin(this, true);
            }
            catch (Exception g)
            {
                ClassExceptions.exeption(g);
            }
        }

 
        private void lsvStorep_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // A negative index means no selection, and then no row is changed.
                if ((sender as ListView).SelectedIndex > -1)
                {
                    var d = Prdetail;
                    // Only the row whose index equals the grid's selected index receives the
                    // chosen store's ID and name. If the grid has no selection, no row matches.
                    for (int i = 0; i < d.Count; i++)
                    {
                        if (grdListProduceProduct.SelectedIndex == i)
                        {
                           d[i].ProduceDetail_StoreID = ((sender as ListView).SelectedItem as StoreProduct).StoreID;
                           d[i].ProduceDetail_StoreName = ((sender as ListView).SelectedItem as StoreProduct).StoreName;
                        }
                    }
                }
            }
            catch (Exception g)
            {
                ClassExceptions.exeption(g);
            }
        }
        private void headerbind()
        {
            try
            {
            }
            catch (Exception g)
            {
                ClassExceptions.exeption(g);
            }
        }
        private void lsvStorep_Loaded_1(object sender, RoutedEventArgs e)
        {
            (sender as ListView).Focus();
            if ((sender as ListView).Items.Count > 0)
                (sender as ListView).SelectedIndex = 0;
        }

        private void gtgloadfp()
        {
            // Rebinds the grid and moves the current cell to the first usable column. The old
            // selected index is saved first because the rebind resets the selection.
            int k = grdListProduceProduct.SelectedIndex;
            var prm = Prdetail;
            grdListProduceProduct.ItemsSource = null;
            grdListProduceProduct.ItemsSource = prm;
            grdListProduceProduct.SelectedIndex = 0;
            // The scan starts at column index 2 and skips collapsed columns, stopping at Count-1
            // at most. For example, if columns 2 and 3 are collapsed and 4 is visible, ii ends at
            // 4.
            int ii = 2;
            while (ii < grdListProduceProduct.Columns.Count - 1 && grdListProduceProduct.Columns[ii].Visibility == Visibility.Collapsed)
            {
                ii++;
            }
            // When the scan ends on index 23 and that column is still collapsed, focus falls back
            // to column 0 without starting an edit.
            if (ii == 23 && grdListProduceProduct.Columns[ii].Visibility == Visibility.Collapsed)
            {
                // BeginInvoke queues the cell change on the dispatcher, so it runs after this
                // method returns and after the rebind has been processed.
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[0]);
                    grdListProduceProduct.Focus();
                }));
            }
            else
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == ii).FirstOrDefault());
                    grdListProduceProduct.Focus();
                    grdListProduceProduct.BeginEdit();
                }));
                // This line runs before the queued action, so the action's SelectedItem is row k.
                // In the other branch k is not restored, and the focus stays on row 0.
                grdListProduceProduct.SelectedIndex = k;
            }

        }

        private void btnProductadd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the product picker as a modal dialog over the current rows. After it
                // closes, its final width and height are saved under grid-setting code 110.
                WinProduceDocumentProduct Produc = new WinProduceDocumentProduct(1, "", Prdetail);
                Produc.ShowDialog();
                csSettDevGrid cs = new csSettDevGrid();
                cs.SaveGridSettingWindow(Convert.ToInt32(Produc.Width), Convert.ToInt32(Produc.Height), 110);
                    List<csProduceDetail> prodAndCustomlist = Produc.prodAndCustomlist;
                    List<csProduceDetail> c = new List<csProduceDetail>();
                    // A null result from the picker leaves Prdetail and the grid unchanged.
                    if (prodAndCustomlist != null)
                    {
                        // Each picked row is copied into a new csProduceDetail, and its type is
                        // recalculated. Type 2 is kept, a debit above zero gives 3, otherwise a
                        // credit above zero gives 1, and a row with neither also gives 3. For
                        // example, Bed 0 and Bes 20 with type 3 becomes 1.
                        var hh = prodAndCustomlist.Select(w => new csProduceDetail
                        {
                            ExpireDate = w.ExpireDate,
                            FinalStoreID = w.FinalStoreID,
                            FinalStoreName = w.FinalStoreName,
                            FiSale = w.FiSale,
                            ProduceDetail_Count = w.ProduceDetail_Count,
                            ProduceDetail_Description = w.ProduceDetail_Description,
                            ProduceDetail_Fee = w.ProduceDetail_Fee,
                            ProduceDetail_ProductAndCustomerType = w.ProduceDetail_ProductAndCustomerType == 2 ? w.ProduceDetail_ProductAndCustomerType : w.ProduceDetail_TotalAmountBed > 0 ? 3 : w.ProduceDetail_TotalAmountBes > 0 ? 1 : 3,
                            ProduceDetail_ProduceID = w.ProduceDetail_ProduceID,
                            ProduceDetail_ProductAndCustomerCode = w.ProduceDetail_ProductAndCustomerCode,
                            ProduceDetail_ProductAndCustomerID = w.ProduceDetail_ProductAndCustomerID,
                            ProduceDetail_ProductAndCustomerName = w.ProduceDetail_ProductAndCustomerName,
                            ProduceDetail_StoreID = w.ProduceDetail_StoreID,
                            ProduceDetail_StoreName = w.ProduceDetail_StoreName,
                            ProduceDetail_Coding = w.ProduceDetail_Coding,
                            ProduceDetail_TotalAmountBed = w.ProduceDetail_TotalAmountBed,
                            ProduceDetail_TotalAmountBes = w.ProduceDetail_TotalAmountBes,
                            ProduceDetail_Unit = w.ProduceDetail_Unit,
                            RatioSecondTofirst = w.RatioSecondTofirst,
                            RatioThirdToSecond = w.RatioThirdToSecond,
                            row = w.row,
                            SelectedFinalStore = w.SelectedFinalStore,
                            SelectedStore = w.SelectedStore,
                            StroePr = w.StroePr,
                            unit1 = w.unit1,
                            unit2 = w.unit2,
                            unit3 = w.unit3,
                            UnitOfProductlist = w.UnitOfProductlist,
                            visible = w.visible
                        });
                        // Prdetail is replaced by the new list, so the grid has to be rebound to
                        // the new instance for the change to show.
                        c = hh.ToList();
                        Prdetail = c;

                        grdListProduceProduct.ItemsSource = null;
                        grdListProduceProduct.ItemsSource = Prdetail;
                    }
            }
            catch (Exception g)
            {

                ClassExceptions.exeption(g);
            }
        }
    }
}
