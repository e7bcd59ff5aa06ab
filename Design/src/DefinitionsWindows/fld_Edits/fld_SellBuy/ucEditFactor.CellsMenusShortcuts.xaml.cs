/*
 * Drives keyboard movement through the grdFactorSale line grid and wires up the menus, shortcut
 * keys and load-time setup of the ucEditFactor control. GoToNextCell and GoToPreviousCell move the
 * current cell by display position. They call themselves again to step past collapsed or read-only
 * columns, and GoToNextCell can also fill a line's store from a user option or from the line
 * above. On load the control shows the shortcut texts, disables editing when the factor can no
 * longer be found, and filters toolbar menus against the current user's option rows. Menu handlers
 * open serial, product-edit, kardex and benefit views for the selected line, and the print split
 * button builds its report buttons on its first opening.
 */
using AccountingDataContext;
using AsanControls;
using DataBase.fld_Report;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using Report.fld_Report;
using Report.SQLReport.Controls.Kardex;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Factor = AccountingDataContext.Factor;
namespace Design.DefinitionsWindows.fld_Edits.fld_SellBuy
{
    public partial class ucEditFactor : UserControl
    {
        #region Method
        /// <summary>
        /// Moves the current cell one editable step forward. It walks display positions, calling
        /// itself again whenever the target column is collapsed or read-only, so from position 3
        /// with position 4 hidden and position 5 editable it ends on 5 and begins editing there. At
        /// the last column it wraps to display position 2 of the next row, or to column 0 of the
        /// same row when this is already the last row.
        /// </summary>
        private void GoToNextCell()
        {
            try
            {
                if (grdFactorSale.SelectedItem != null && grdFactorSale.CurrentCell != null)
                {
                    // The column count is read once here, but the store block below may change
                    // CurrentCell before the later "all - 1" comparison uses it.
                    int all = grdFactorSale.Columns.Count;
                    //وارد شدن خودکار و اتوماتیک کالا به انبار پیش فرض  در صورتی که کالا یک انبار داشته باشد و انبار پیش فرض مشخص باشد
                    if (grdFactorSale.CurrentCell.Column.DisplayIndex < grdFactorSale.Columns.Count - 1 && //ستون آخر نباشد
                       grdFactorSale.Columns[grdFactorSale.CurrentCell.Column.DisplayIndex + 1] == colStore && //ستون بعدی ستون انتخاب فروشگاه باشد
                       lstfactor[grdFactorSale.SelectedIndex].SelectedStore == null)//انبار انتخاب نشده باشد
                    {
                        // Leaves idStore at zero or below when no default store is set, which
                        // sends control to the else branch that copies the store from the row
                        // above.
                        int idStore = new DataBase.Class.ClassUserOptions().CheckOption_intValue(415);//انبار پیش فرض
                        if (idStore > 0 && lstfactor[grdFactorSale.SelectedIndex].StroePr != null)
                        {
                            // Takes the default store only if it is in this product's StroePr
                            // list; otherwise SelectedStore stays null and the cursor does not
                            // move on here.
                            lstfactor[grdFactorSale.SelectedIndex].SelectedStore = lstfactor[grdFactorSale.SelectedIndex].StroePr.Where(w => w.StoreID == idStore).FirstOrDefault();
                            if (lstfactor[grdFactorSale.SelectedIndex].SelectedStore != null)
                            {
                                lstfactor[grdFactorSale.SelectedIndex].FactorDetail_StoreID = lstfactor[grdFactorSale.SelectedIndex].SelectedStore.StoreID;
                                lstfactor[grdFactorSale.SelectedIndex].FactorDetail_StoreName = lstfactor[grdFactorSale.SelectedIndex].SelectedStore.StoreName;
                                // The nested call sees SelectedStore already set, so the store
                                // condition no longer matches and it advances the cursor in the
                                // ordinary way.
                                GoToNextCell();
                            }
                        }
                        else//خالی بایند ذخیره انتخاب آخرین انتخاب انبار گردشی
                        {
                            bool _CheckotionRepetitiveTreasury = new DataBase.Class.ClassUserOptions().CheckOption_BooleanValue(463, null);
                            // Copying needs a row above, so the first row (SelectedIndex 0) is
                            // never filled this way even when option 463 is on.
                            if (_CheckotionRepetitiveTreasury && lstfactor[grdFactorSale.SelectedIndex].StroePr != null && grdFactorSale.SelectedIndex > 0)
                            {
                                // The whole SelectedStore object is copied from the previous line,
                                // not only its ID, so the StoreID and StoreName below match it.
                                lstfactor[grdFactorSale.SelectedIndex].SelectedStore = lstfactor[grdFactorSale.SelectedIndex - 1].SelectedStore;
                                if (lstfactor[grdFactorSale.SelectedIndex].SelectedStore != null)
                                {
                                    lstfactor[grdFactorSale.SelectedIndex].FactorDetail_StoreID = lstfactor[grdFactorSale.SelectedIndex - 1].SelectedStore.StoreID;
                                    lstfactor[grdFactorSale.SelectedIndex].FactorDetail_StoreName = lstfactor[grdFactorSale.SelectedIndex - 1].SelectedStore.StoreName;
                                    GoToNextCell();
                                }
                            }
                        }
                        // For ReferFactor 51 the cursor jumps straight to the column at display
                        // position 8 when that column is hidden or read-only, and the skipping
                        // logic then carries on from there.
                        if (ReferFactor == 51)
                        {
                            DataGridColumn ccolumn = grdFactorSale.Columns.Where(w => w.DisplayIndex == 8).FirstOrDefault();
                            if (ccolumn.Visibility == Visibility.Collapsed || ccolumn.IsReadOnly == true)
                            {
                                grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, ccolumn);
                                GoToNextCell();
                            }
                        }
                    }
                    // Reaching colAdd creates a new line through AddNewRow instead of moving to
                    // another column.
                    if (grdFactorSale.CurrentCell.Column == colAdd)
                    {
                        AddNewRow();
                    }
                    else if (grdFactorSale.CurrentCell.Column.DisplayIndex < all - 1)
                    {
                        int Nextindex = grdFactorSale.CurrentCell.Column.DisplayIndex + 1;
                        DataGridColumn column = grdFactorSale.Columns.Where(w => w.DisplayIndex == Nextindex).FirstOrDefault();

                        // Hidden or read-only columns are made current without editing and then
                        // skipped by calling this method again.
                        if (column.Visibility == Visibility.Collapsed || column.IsReadOnly == true)
                        {
                            grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, column);
                            GoToNextCell();
                        }
                        else
                        {
                            grdFactorSale.CurrentCell = new System.Windows.Controls.DataGridCellInfo(grdFactorSale.SelectedItem, column);
                            grdFactorSale.Focus();
                            // BeginEdit comes after Focus so the grid, not the control that last
                            // held focus, enters edit mode on the new cell.
                            grdFactorSale.BeginEdit();
                        }
                    }
                    else if (grdFactorSale.SelectedIndex == grdFactorSale.Items.Count - 1)
                    {
                        // On the last row the cursor returns to column 0 of the same row, and no
                        // edit is started.
                        grdFactorSale.CurrentCell = new System.Windows.Controls.DataGridCellInfo(grdFactorSale.SelectedItem, grdFactorSale.Columns[0]);
                        grdFactorSale.Focus();
                    }
                    else
                    {
                        grdFactorSale.SelectedIndex++;
                        // A new row starts at display position 2, the same lower limit
                        // GoToPreviousCell keeps.
                        grdFactorSale.CurrentCell = new System.Windows.Controls.DataGridCellInfo(grdFactorSale.SelectedItem, grdFactorSale.Columns.Where(w => w.DisplayIndex == 2).FirstOrDefault());
                        grdFactorSale.Focus();
                        grdFactorSale.BeginEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Moves the current cell one editable column back within the same row and never goes below
        /// display position 2. It calls itself again past collapsed or read-only columns. If
        /// position 2 is itself hidden, the nested call finds nothing to do and the cursor stays on
        /// that column.
        /// </summary>
        private void GoToPreviousCell()
        {
            try
            {
                if (grdFactorSale.SelectedItem != null && grdFactorSale.CurrentCell != null)
                {
                    if (grdFactorSale.CurrentCell.Column.DisplayIndex > 2)
                    {
                        int PreviousInex = grdFactorSale.CurrentCell.Column.DisplayIndex - 1;
                        DataGridColumn column = grdFactorSale.Columns.Where(w => w.DisplayIndex == PreviousInex).FirstOrDefault();
                        if (column.Visibility == Visibility.Collapsed || column.IsReadOnly == true)
                        {
                            grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, column);
                            GoToPreviousCell();
                        }
                        else
                        {
                            grdFactorSale.CurrentCell = new System.Windows.Controls.DataGridCellInfo(grdFactorSale.SelectedItem, column);
                            grdFactorSale.Focus();
                            grdFactorSale.BeginEdit();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region Event
        /// <summary>
        /// Asks AVGProduct for the benefit of the factor being edited (factorEdit.Factor_ID) and
        /// shows it in a message. The "#,##" format groups thousands, so 1234567 shows as
        /// 1,234,567, while a benefit of zero formats to an empty string.
        /// </summary>
        private void MenuItem_Click(object sender, RoutedEventArgs e)//سود فاکتور
        {
            decimal Benefit = new AVGProduct().Get_FactorBenefit(factorEdit.Factor_ID);
            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.InterestTheInvoiceAmount", "سود این فاکتور مبلغ") + " " + Benefit.ToString("#,##") + Lang.ChangLanguage("Message.Is", "می باشد"), "", System.Windows.MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }
        #endregion

        /// <summary>
        /// Puts keyboard focus in the expiry date picker as soon as it is loaded.
        /// </summary>
        private void dtpExpire_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender != null)
                (sender as AsanDatePicker).Focus();
        }

        #region FactorClearing
        /// <summary>
        /// Only makes the clearing label and the clearing-days text box visible; nothing in this
        /// file hides them again.
        /// </summary>
        private void menuClearing_Click(object sender, RoutedEventArgs e)
        {
            txbClearing.Visibility = Visibility.Visible;
            txtClearingDay.Visibility = Visibility.Visible;
        }
        #endregion

        /// <summary>
        /// Shows serials for the selected line, and only when that line has a store. Serials
        /// already on the line open in winInsertSerials in mode 1. Otherwise, for a factor tied to
        /// a havale, the serials of the matching havale detail are loaded, shown read-only and then
        /// dropped again.
        /// </summary>
        private void menuShowSerial_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdFactorSale.SelectedItem != null)
                {
                    var SelectedRow = grdFactorSale.SelectedItem as ClassFactorDetail;
                    if (SelectedRow.FactorDetail_StoreID > 0)
                    {
                        if (SelectedRow.lstSerial.Any())//اگر داری سریال وارد کرده باشیم
                        {
                            Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winInsertSerials winSerial = new winInsertSerials(grdFactorSale.SelectedItem as ClassFactorDetail, ReferFactor, out IsSerialSuccssed, 1);
                            winSerial.ShowDialog();
                        }
                        else if (FactorHavaleNumer > 0)//اگر کالا هوالی باشد بار اولی که فاکتور را باز می کنیم و سریال و رنگ وارد نکرده باشیم سریال فاکتور هوالنه را نشان می دهیم
                        {
                            using (AccountingDataContextDataContext dataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                            {
                                // Uses 0 as the havale ID when no HavaleFactorProduce row links
                                // this FactorID, so the detail query below then finds nothing and
                                // no window opens.
                                int havaleID = dataContext.HavaleFactorProduces.Where(p => p.HavaleFactorProduce_FactorID == FactorID).FirstOrDefault()?.HavaleFactorProduce_HavaleID ?? 0;
                                var havaleDetails = dataContext.HavaleDetails.Where(p => p.HavaleDetail_ProductID == SelectedRow.FactorDetail_ProductID
                                && p.HavaleDetail_HavaleID == havaleID);
                                if (havaleDetails.Any())
                                {
                                    // Only the first matching havale detail supplies serials, and
                                    // they are placed on the row just long enough for the dialog
                                    // to read them.
                                    SelectedRow.lstSerial = havaleDetails.First().ProductSerials.Select(p => new csProductSerial { Serial = p.ProductSerial_Serial }).ToList();
                                    Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winInsertSerials winSerial = new winInsertSerials(grdFactorSale.SelectedItem as ClassFactorDetail, ReferFactor, out IsSerialSuccssed, 1);
                                    // Hiding the insert button makes this dialog view-only,
                                    // because these serials belong to the havale and not to this
                                    // line.
                                    winSerial.btninsertserials.Visibility = Visibility.Collapsed;
                                    winSerial.ShowDialog();
                                    // Clearing the list after the dialog keeps the borrowed havale
                                    // serials off the line, so they are not saved with the factor
                                    // and the havale lookup runs again next time.
                                    SelectedRow.lstSerial = new List<csProductSerial>();
                                }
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

        /// <summary>
        /// Copies the configured shortcut texts from KeyboardShortcut into the button labels, so
        /// the labels show whatever keys ucEdif_PreviewKeyDown will respond to.
        /// </summary>
        private void shortcutKey()
        {
            txbEdit.Text = KeyboardShortcut.PKEditClose;
            txbEditPrint.Text = KeyboardShortcut.PKSavePrint;
            txbDelete.Text = KeyboardShortcut.PKDelete;
            txbCancel.Text = KeyboardShortcut.PKClose;
            txbPrint.Text = KeyboardShortcut.PKPrint;
        }
        private void ucEdif_Loaded(object sender, RoutedEventArgs e)
        {
            // Opens and at once closes the customer search drop-down, leaving it closed.
            cmbSearchPeopel.IsDropDownOpen = true;
            cmbSearchPeopel.IsDropDownOpen = false;
            if (flagShowFactor)
            {
                menuShowSerial.Visibility = Visibility.Visible;
                menuShowCardex.Visibility = Visibility.Visible;
            }
            // This runs after the flagShowFactor block, so option 1507 hides the kardex menu even
            // when that block has just shown it.
            if (new ClassUserOptions().CheckOption_BooleanValue(1507, null))
            {
                menuShowCardex.Visibility = Visibility.Collapsed;
            }
            shortcutKey();
            flagLoad = true;
            txtFactorNumber.Focus();
            // The existence check is skipped for new factors (FactorID 0) and for ReferFactor 51.
            if (FactorID > 0 && ReferFactor != 51)
            {
                Factor GetFactor = LoadOperation.GetCheckExitID(FactorID);
                // A null result means the stored factor was not found. All editing, printing and
                // delete controls are then disabled, and the message appears only when
                // flagShowFactor is set.
                if (GetFactor == null)
                {
                    if (flagShowFactor)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoyouwantPayNumber", "این سند قبلا حذف یا ویرایش شده است"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                    grdFactorSale.IsEnabled = false;
                    btnEdit.IsEnabled = false;
                    splbtnPrint.IsEnabled = false;
                    splbtnEditPrint.IsEnabled = false;
                    btnDelete.IsEnabled = false;
                }
            }
            // Runs after the menu visibility choices above because CheckAccessMenus only looks at
            // items that are still visible, so anything hidden earlier stays hidden.
            CheckAccessMenus();
            if (new ClassUserOptions().CheckOption_intValue(513) == 2)//ویرایش سریال در فروش و برگشت فروش غیر فعال باشد
            {
                colSerial.IsReadOnly = true;
                canOpenSerialWin = false;
            }
        }

        /// <summary>
        /// Hides toolbar menus the current user has turned off. Each menu item stores an option ID
        /// as text in HeaderStringFormat, and that ID is matched against the user's
        /// UserOptionDetail rows with code 18, which are loaded once into memory. A top-level item
        /// already collapsed is never shown again, and sub-items are checked only one level deep
        /// and only under parents that remain visible.
        /// </summary>
        private void CheckAccessMenus()
        {
            try
            {
                using (AccountingDataContextDataContext dbContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var useroptionDetail = dbContext.UserOptionDetails.Where(p => p.UserId == SharedDLL.SharedClassStatic.USID && p.UserOptionDetail_Code == 18).ToList();
                    for (int i = 0; i < mnuToolBar.Items.Count; i++)
                    {
                        if (mnuToolBar.Items[i] is MenuItem && (mnuToolBar.Items[i] as MenuItem).Visibility == Visibility.Visible)
                        {
                            MenuItem helperObject = (mnuToolBar.Items[i] as MenuItem);
                            int myid = 0;
                            // A missing or non-numeric HeaderStringFormat leaves the ID at 0,
                            // which is then matched like any other ID.
                            int.TryParse(helperObject.HeaderStringFormat?.ToString(), out myid);
                            var myoption = useroptionDetail.Where(p => p.UserOptionDetail_IntValue == myid).FirstOrDefault();
                            // The ?? binds tighter than ?:, so this reads (State ?? true) ?
                            // Visible : Collapsed. With no matching row the item stays visible,
                            // and a row with IntValue 12 and State false collapses an item whose
                            // HeaderStringFormat is "12".
                            helperObject.Visibility = myoption?.UserOptionDetail_State ?? true ? Visibility.Visible : Visibility.Collapsed;
                            if (helperObject.Visibility == Visibility.Visible)
                            {
                                for (int j = 0; j < helperObject.Items.Count; j++)
                                {
                                    var h1 = helperObject.Items[j] as MenuItem;
                                    if (h1 != null)
                                    {
                                        int myid2 = 0;
                                        int.TryParse(h1.HeaderStringFormat?.ToString(), out myid2);
                                        var myoption2 = useroptionDetail.Where(p => p.UserOptionDetail_IntValue == myid2).FirstOrDefault();
                                        h1.Visibility = myoption2?.UserOptionDetail_State ?? true ? Visibility.Visible : Visibility.Collapsed;
                                    }
                                }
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

        /// <summary>
        /// Maps a pressed key to a shortcut action and runs it only if its button is enabled and
        /// visible, so a key can never do more than a click could. getKey records the action in the
        /// static KeyboardShortcut.KeyOperation, which the switch then reads. Keys with no matching
        /// case fall through with no action.
        /// </summary>
        private void ucEdif_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Print:
                        if (splbtnEditPrint.IsEnabled && splbtnEditPrint.Visibility == Visibility.Visible)
                            ucEditFactor_Click(splbtnEditPrint, null);
                        break;
                    case KeyOperationM.Edit:
                        if (btnEdit.IsEnabled && btnEdit.Visibility == Visibility.Visible)
                        {
                            // changeFocuse runs before Edite, so focus leaves the control being
                            // typed in before the edit is carried out.
                            changeFocuse();
                            Edite(sender);
                        }
                        break;
                    case KeyOperationM.Delete:
                        if (btnDelete.IsEnabled && btnDelete.Visibility == Visibility.Visible)
                            btnDelete_Click(null, null);
                        break;
                    case KeyOperationM.ExitEditWindow:
                        if (btnCansel.IsEnabled && btnCansel.Visibility == Visibility.Visible)
                        {
                            // The window closes only after the user confirms with Yes in the
                            // message box.
                            if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                            {
                                Classes.StaticVariable.mainWindows.closeWin(this, true);
                            }
                        }
                        break;
                    case KeyOperationM.PrintUc:
                        if (splbtnPrint.IsEnabled && splbtnPrint.Visibility == Visibility.Visible)
                            ucPrintFactor_Click(sender, null);
                        break;

                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the customer search window, and any exception goes to the shared exception
        /// handler.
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
        /// Opens the product editor for the selected line's product in a modal window. A matching
        /// access row for the current user blocks it, and the editor's delete button is hidden. If
        /// a product was saved, a fresh ucSearchProduct is built, the saved product is found in its
        /// list and it is placed back into the line through productFillInlist.
        /// </summary>
        private void MenuEditProduct_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                using (AccountingDataContextDataContext data = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // A row matches either by the edit-product menu key and tab with NoAccesstype
                    // 1 or 2, or by event 297. In both cases the user must be the current one and
                    // the row must not be in the recycle bin.
                    AccessUser Access = data.AccessUsers.Where(a => (a.AccessUsers_KeyName == "RadMenuItemEditProduct" &&
                  a.AccessUsers_TabName == "RadRibbonTabDefinitions" &&
                  a.AccessUsers_USID == SharedClassStatic.USID &&//اجازه ویرایش کالاها
                  (a.AccessUsers_NoAccesstype == 1 || a.AccessUsers_NoAccesstype == 2)// حالت غیر فعال دسترسی به مدیر و سطح دسترسی داده شده است یا خیر
                   && (a.AccessUsers_Recycle == false || a.AccessUsers_Recycle == null))//دسترسی به سطل زباله مجاز نباشد
                    || (a.AccessUsers_EventID == 297 &&
                    a.AccessUsers_USID == SharedClassStatic.USID//اجازه ویرایش کالاها
                    && (a.AccessUsers_Recycle == false || a.AccessUsers_Recycle == null)))?.FirstOrDefault();//دسترسی به سطل زباله مجاز نباشد
                    // Finding any such row means the user may not edit products, so the method
                    // returns before the editor is built.
                    if (Access != null)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                           Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                }
                // With no selected line the cast yields null, and the exception this raises goes
                // to the catch block below.
                Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.Commodity winCommodity = new Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.Commodity((int)(grdFactorSale.SelectedItem as ClassFactorDetail).FactorDetail_ProductID, null, null, false);
                Window win = new Window
                {
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                    FontSize = Design.Classes.StaticVariable.mainWindows.FontSize,
                    FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily,
                    Content = winCommodity,
                    Width = 900,
                    Height = 600,
                };

                winCommodity.btnDeleteCommodity.Visibility = Visibility.Collapsed;

                win.ShowDialog();
                if (winCommodity.idSaveProduct > 0)
                {
                    SearchProductFactor = new SharedDLL.fld_Control.fld_SearchControl.ucSearchProduct();
                    SharedDLL.fld_ControlClass.csProduct helperObject = SearchProductFactor.lstAllProduct.Where(w => w.Product_ID == winCommodity.idSaveProduct).FirstOrDefault();
                    // Reads Product_ID straight from the search result, so a saved product missing
                    // from lstAllProduct ends up in the catch block.
                    if (helperObject.Product_ID > 0)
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
        /// Opens the product kardex report for the selected line's product in a modal window that
        /// uses this control's font.
        /// </summary>
        private void menuShowCardex_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                UcReportProductCardex cardex = new UcReportProductCardex((int)(grdFactorSale.SelectedItem as ClassFactorDetail).FactorDetail_ProductID, null, null, 1, null, false, false, null, null, false);
                Window win = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, FontSize = this.FontSize, FontFamily = this.FontFamily, Content = cardex };
                win.ShowDialog();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Marks every key as handled, so nothing can be typed into this box from the keyboard.
        /// </summary>
        private void txtss_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Fills the print menus only when the split button is opened, so report files are not read
        /// until they are needed.
        /// </summary>
        private void splbtnPrint_Opened(object sender, RoutedEventArgs e)
        {
            Fill_PrintFile();
        }

        /// <summary>
        /// Builds the print, edit-print and email report buttons from GetPrintFile for atf and
        /// ReferFactor. Each report gets three buttons: the one from the list and two copies,
        /// because a WPF element can have only one parent panel. The copies keep Content, Tag and
        /// Uid, so each handler can tell which report was chosen.
        /// </summary>
        private void Fill_PrintFile()
        {
            try
            {
                // The flag is set before the buttons are built, so later openings reuse whatever
                // the first call produced.
                if (flag_only_for_first_time_Load_it_print) return;
                flag_only_for_first_time_Load_it_print = true;
                // Clearing the panels first means a call made while they already hold buttons does
                // not add duplicates.
                stpPrint.Children.Clear();
                stpEditPrint.Children.Clear();
                stpEmail.Children.Clear();
                List<Report.fld_Report.csReportFilePrint> lst = new csReportFilePrint().GetPrintFile(atf, "", ReferFactor);

                foreach (Report.fld_Report.csReportFilePrint item in lst)
                {
                    Report.fld_Report.csReportFilePrint item2 = new csReportFilePrint
                    {
                        FileTitle = item.FileTitle,
                        pButton = new Button
                        {
                            Content = item.pButton.Content,
                            Tag = item.pButton.Tag,
                            Uid = item.pButton.Uid,
                            Background = null,
                            MinWidth = 165,
                            BorderBrush = null
                        },
                        ReportID = item.ReportID,
                        Tag = item.Tag
                    };

                    Report.fld_Report.csReportFilePrint item3 = new csReportFilePrint
                    {
                        FileTitle = item.FileTitle,
                        pButton = new Button
                        {
                            Content = item.pButton.Content,
                            Tag = item.pButton.Tag,
                            Uid = item.pButton.Uid,
                            Background = null,
                            MinWidth = 165,
                            BorderBrush = null
                        },
                        ReportID = item.ReportID,
                        Tag = item.Tag
                    };

                    // The original button prints directly, item2 runs edit-then-print and item3
                    // sends by email.
                    item.pButton.Click += new RoutedEventHandler(ucPrintFactor_Click);
                    stpPrint.Children.Add(item.pButton);

                    item2.pButton.Click += new RoutedEventHandler(Factor_Click);
                    stpEditPrint.Children.Add(item2.pButton);

                    item3.pButton.Click += new RoutedEventHandler(btnEmail_Click);
                    stpEmail.Children.Add(item3.pButton);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Forwards an edit-print report button to splbtnEditPrint_Click_1, passing the clicked
        /// button as sender so it knows which report to use.
        /// </summary>
        private void Factor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                splbtnEditPrint_Click_1(sender, e);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
