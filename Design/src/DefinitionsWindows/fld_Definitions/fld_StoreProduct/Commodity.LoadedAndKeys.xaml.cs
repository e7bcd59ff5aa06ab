/*
 * Handles keyboard navigation, load-time setup and several data-entry helpers for the product
 * definition control. Field-level key handlers send Enter, Down and Up to GoToNextTab and
 * GoToPreviousTab, and toggle combo dropdowns with Space. The control-wide PreviewKeyDown turns
 * keys into actions through KeyboardShortcut and gates save and edit on productid. On load the
 * control checks access, fills shortcut captions, disables edit and delete when the edited product
 * is gone, and on first load starts a background wait that selects a stored parent product on the
 * UI thread. The combination section builds csCombination rows into lstcombination, and the
 * discount amount and discount percent fields keep each other and the last price consistent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Win32;
namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    /// <summary>
    /// Interaction logic for ucCommodity.xaml
    /// </summary>
    public partial class Commodity : UserControl
    {
        #region event
        

        /// <summary>
        /// Space opens a closed dropdown and swallows the key. When the dropdown is already open,
        /// it closes only if the parent-product search box txtSearchAll is empty; otherwise the key
        /// is left unhandled and reaches the control normally. Return moves to the next field but
        /// is not marked handled, so it keeps routing.
        /// </summary>
        private void cmbnext_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (ucProductParent.txtSearchAll.Text == "")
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
                GoToNextTab();
            }
        }

        /// <summary>
        /// Shared handler for fields that move focus with Enter and Down (forward) or Up (back).
        /// Marking the key handled stops the focused control from also acting on it.
        /// </summary>
        private void nextprev_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter || e.Key == Key.Down)
            {
                GoToNextTab();
                e.Handled = true;
            }
            else if (e.Key == Key.Up)
            {
                GoToPreviousTab();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shows the store combo only while the text parses as a decimal. For example "12.5" makes
        /// it visible, while "" or "abc" collapses it.
        /// </summary>
        private void txtFirstCount_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                decimal d;
                if (txtFirstCount.Text != "" && decimal.TryParse(txtFirstCount.Text, out d))
                {
                    cmbFirstStore.Visibility = System.Windows.Visibility.Visible;
                }
                else
                    cmbFirstStore.Visibility = System.Windows.Visibility.Collapsed;
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Follows the same Space and Return rules as cmbnext_PreviewKeyDown, including the check
        /// on the parent search box before closing an open dropdown.
        /// </summary>
        private void cmbUnitOne_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (ucProductParent.txtSearchAll.Text == "")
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
                GoToNextTab();
            }
        }

        private void txtSizeProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Copies the configured shortcut labels from KeyboardShortcut's static properties into the
        /// button caption text blocks, so the displayed hints follow the current key settings.
        /// </summary>
        private void shortcutKey()
        {
            txbSaveNext.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSaveNext;
            txbSaveClose.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSaveClose;
            txbEdit.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKEditClose;
            txbDelete.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKDelete;
            txbCancel.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKClose;
            txbEditNext.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSavePrint;

        }
        private void ucCommodity_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Access check by id 296. When access is denied, a message is shown, the hosting
                // window is closed through mainWindows.closeWin, and the handler returns before
                // any other setup runs.
                if (!DataBase.ClassSettings.CheckAccessUser(296))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    Design.Classes.StaticVariable.mainWindows.closeWin(this);
                    return;
                }

                cmbParentCodeCommodity.Focus();
                // Set before ControlLastLevel runs, so that call sees the flag as true.
                IsFirstExeCodeProduct = true;
              

                // Passes the selected parent's Product_Code, or 0 when no parent product is
                // selected, through the null-conditional chain.
                ControlLastLevel(ucProductParent.SelectedProduct?.Product_Code ?? 0, sender);

                shortcutKey();


                // When editing, the product is re-read by its id. If it no longer exists, the
                // edit, edit-next and delete buttons are disabled so the stale record cannot be
                // changed, but the control stays open.
                if (productEdit != null)
                {
                    if (productEdit.Product_ID > 0)
                    {
                        AccountingDataContext.Product PChech = LoadOperation.GetCheckExitID(productEdit.Product_ID);
                        if (PChech == null)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoyouwantPayNumber", "این کالا قبلا حذف یا ویرایش شده است"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            btnEditCommodity.IsEnabled = false;
                            btnEditCommodityNext.IsEnabled = false;
                            btnDeleteCommodity.IsEnabled = false;
                        }
                    }
                }

                // Clearing firstLoad before starting the task makes this branch run at most once
                // per control instance, even if Loaded fires again. Task.Run keeps the polling
                // wait off the UI thread.
                if (DataBase.ClassDataBaseAsan7.ProductHeaderTemp > 0 && firstLoad)
                {
                    firstLoad = false;
                    System.Threading.Tasks.Task.Run(() => SetPreviousProduct());
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
         
        }
        /// <summary>
        /// Runs off the UI thread. It reads the product count once and, while the parent list is
        /// still empty, sleeps 500 ms and calls itself again, passing the count along so it is not
        /// queried again. Example: with a count of 40 and an empty lstAllProduct, it sleeps and
        /// retries with 40 until the list fills, then selects the product. A count of 0 goes
        /// straight to the selection step.
        /// </summary>
        private void SetPreviousProduct(int _ProductCount = 0)
        {
            if(_ProductCount == 0)  _ProductCount = reposit.GetProductCount();
            if (_ProductCount > 0 && ucProductParent.lstAllProduct.Count == 0)
            {
                System.Threading.Thread.Sleep(500);
                SetPreviousProduct(_ProductCount);
            }
            else
            {
                // Dispatcher.Invoke runs the block synchronously on the thread that owns the
                // controls, which is required for touching them from the background task.
                ucProductParent.Dispatcher.Invoke(() =>
                {
                    // Looks up the product whose Product_ID equals the stored ProductHeaderTemp
                    // id.
                    SharedDLL.fld_ControlClass.csProduct P = ucProductParent.lstAllProduct
                   .Where(w => w.Product_ID == DataBase.ClassDataBaseAsan7.ProductHeaderTemp).FirstOrDefault();
                    // Index 1 is the same parent-combo index that txtNameCommodity_PreviewKeyDown
                    // checks before appending the parent product's name.
                    cmbParentCodeCommodity.SelectedIndex = 1;
                    ucProductParent.SelectedProduct = P;
                    ucProductParent.txbProductName.Text = ucProductParent.SelectedProduct.Product_Name + " " + ucProductParent.SelectedProduct.Product_Code;
                    btnSearchProduct.Content = ucProductParent.SelectedProduct.Product_Name + " " + ucProductParent.SelectedProduct.Product_Code;
                    // The button's Tag holds the parent Product_ID, while its Content shows the
                    // name and code.
                    btnSearchProduct.Tag = ucProductParent.SelectedProduct.Product_ID;
                    cmbParentCodeCommodity.SelectedIndex = 1;
                    cmbParentCodeCommodity.IsDropDownOpen = true;
                    cmbParentCodeCommodity.IsDropDownOpen = false;
                });
               
            }


        }

        /// <summary>
        /// Control-wide key handler. Ctrl+Tab maximizes and focuses a tile chosen by the current
        /// one's name: Identify goes to item 1, Sell to 2, Information to 3, Image to 4,
        /// Combination to 5 and Attributes to 6. Focus ends on the last Focus call in each branch.
        /// Every other key goes through the shortcut mapping.
        /// </summary>
        private void ucCommodity_PreviewKeyDown(object sender, KeyEventArgs e)
        {

            // The modifier test is an exact match, so Ctrl+Shift+Tab does not take this branch and
            // falls through to the shortcut mapping instead.
            if (Keyboard.Modifiers == ModifierKeys.Control && e.Key == Key.Tab)
            {
                if ((radTileViewMain.MaximizedItem as Telerik.Windows.Controls.RadTileViewItem).Name == "radTileViewItemIdentify")
                {
                    (radTileViewMain.Items[1] as Telerik.Windows.Controls.RadTileViewItem).TileState = Telerik.Windows.Controls.TileViewItemState.Maximized;
                    (radTileViewMain.Items[1] as Telerik.Windows.Controls.RadTileViewItem).Focus();
                    grdIdentify.Focus();
                    cmbGroupNew.Focus();
                }
                else if ((radTileViewMain.MaximizedItem as Telerik.Windows.Controls.RadTileViewItem).Name == "radTileViewItemSell")
                {
                    (radTileViewMain.Items[2] as Telerik.Windows.Controls.RadTileViewItem).TileState = Telerik.Windows.Controls.TileViewItemState.Maximized;
                    (radTileViewMain.Items[2] as Telerik.Windows.Controls.RadTileViewItem).Focus();
                    grdMainSell.Focus();

                }
                else if ((radTileViewMain.MaximizedItem as Telerik.Windows.Controls.RadTileViewItem).Name == "radTileViewItemInformation")
                {
                    (radTileViewMain.Items[3] as Telerik.Windows.Controls.RadTileViewItem).TileState = Telerik.Windows.Controls.TileViewItemState.Maximized;
                    (radTileViewMain.Items[3] as Telerik.Windows.Controls.RadTileViewItem).Focus();
                    grdMainInformation.Focus();
                    txtGuaranteeInformation.Focus();
                }
                else if ((radTileViewMain.MaximizedItem as Telerik.Windows.Controls.RadTileViewItem).Name == "radTileViewItemCombination")
                {
                    (radTileViewMain.Items[5] as Telerik.Windows.Controls.RadTileViewItem).TileState = Telerik.Windows.Controls.TileViewItemState.Maximized;
                    (radTileViewMain.Items[5] as Telerik.Windows.Controls.RadTileViewItem).Focus();
                    grdMainSell.Focus();
                }
                else if ((radTileViewMain.MaximizedItem as Telerik.Windows.Controls.RadTileViewItem).Name == "radTileViewItemImage")
                {
                    (radTileViewMain.Items[4] as Telerik.Windows.Controls.RadTileViewItem).TileState = Telerik.Windows.Controls.TileViewItemState.Maximized;
                    (radTileViewMain.Items[4] as Telerik.Windows.Controls.RadTileViewItem).Focus();
                    grdMainSell.Focus();
                }
                else if ((radTileViewMain.MaximizedItem as Telerik.Windows.Controls.RadTileViewItem).Name == "radTileViewItemAttributes")
                {
                    (radTileViewMain.Items[6] as Telerik.Windows.Controls.RadTileViewItem).TileState = Telerik.Windows.Controls.TileViewItemState.Maximized;
                    (radTileViewMain.Items[6] as Telerik.Windows.Controls.RadTileViewItem).Focus();
                    grdMainSell.Focus();
                }

            }

            else
            {
                // getKey stores the resolved operation in the static KeyOperation, which the
                // switch then reads. The two calls must stay in this order.
                SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);
                switch (SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation)
                {
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.SAVENEW:
                        {
                            // A productid of 0 means a new, unsaved product, so the save
                            // operations run only then and the edit operations only when it is
                            // non-zero. SAVENEW passes 1 and SAVEEND passes 0 to SaveAllProduct.
                            if (productid == 0)
                                SaveAllProduct(1);
                        }
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.EDITEND:
                        {
                            // EDITEND edits at once with false, while EDIT below asks for
                            // confirmation and uses EditProduct's default argument.
                            if (productid != 0)
                                EditProduct(false);
                        }
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.SAVEEND:
                        {
                            if (productid == 0)
                                SaveAllProduct(0);

                        }
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.Delete:
                        {
                            // Delete by key is allowed only while the delete button is visible,
                            // mirroring what the mouse user can do.
                            if (btnDeleteCommodity.Visibility == System.Windows.Visibility.Visible)
                                DeleteMethod();
                        }
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.Close:
                        {
                            // Closing asks for a Yes/No confirmation first; No leaves the window
                            // open.
                            if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                            {
                                CloseMethod();
                            }

                        }
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.EDIT:
                        {
                            if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا ویرایش انجام شود ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                            {
                                if (productid != 0)
                                    EditProduct();
                            }
                        }
                        break;
               
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Key.Next and Key.Prior are PageDown and PageUp. PageDown appends the selected parent
        /// product's name plus a space when the parent combo is at index 1; for example, "Blue "
        /// with parent "Shirt" becomes "Blue Shirt ". PageUp opens the dictionary for this text box
        /// in mode 1.
        /// </summary>
        private void txtNameCommodity_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Enter || e.Key == Key.Down)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Up)
                {
                    GoToPreviousTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Next)
                {
                    if (cmbParentCodeCommodity.SelectedIndex == 1)
                    {

                        txtNameCommodity.Text = txtNameCommodity.Text + this.ucProductParent.SelectedProduct.Product_Name + " ";
                        txtNameCommodity.Focus();
                    }
                }
                else if (e.Key == Key.Prior)
                {
                    new Classes.csShowDictionary().dictionarystatic(1, sender as TextBox);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }


        }

        /// <summary>
        /// Clears the selection every time the dropdown opens, so the user always picks again from
        /// an empty selection.
        /// </summary>
        private void cmbParentCodeCommodity_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                cmbParentCodeCommodity.SelectedItem = null;
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Return moves the current cell to the column whose header equals the sale-amount literal
        /// on the selected row, then starts editing it. It does nothing on the last row; for
        /// example, with 3 rows and index 2 selected, 2 is not less than 2.
        /// </summary>
        private void grdFeeSaleProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    int Index = grdFeeSaleProduct.SelectedIndex;
                    if (Index < grdFeeSaleProduct.Items.Count - 1)
                    {
                        grdFeeSaleProduct.CurrentCell = new DataGridCellInfo(grdFeeSaleProduct.Items[Index],
                            grdFeeSaleProduct.Columns.Where(w => w.Header.ToString() == "مبلغ فروش").FirstOrDefault());
                        grdFeeSaleProduct.Focus();
                        grdFeeSaleProduct.BeginEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void txtNameCommodity_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }


        /// <summary>
        /// Opens the attachment window modally with the current lstFile. Afterwards lstFile is
        /// replaced by the window's lstFileAttach, and the tooltip shows the count; for example, 3
        /// files produce the localized "with 3 attached file" text.
        /// </summary>
        private void btnAttachFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                winFileAttachment NewFile = new winFileAttachment(lstFile, 0, 0, false);
                NewFile.ShowInTaskbar = true;
                NewFile.Topmost = true;
                NewFile.ShowDialog();
                lstFile = NewFile.lstFileAttach;
                btnAttachFile.ToolTip = Lang.ChangLanguage("Message.With", "دارای") + " " + lstFile.Count + " " + Lang.ChangLanguage("General.ZamaFile", "فایل ضمیمه") + " " ;
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void radTileViewItemCombination_TileStateChanged_1(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            try
            {
   
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }

        }

        private void txtBasePrice_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    GoToNextTab();
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void txtLastPrice_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Loads three attribute value lists and their titles. A placeholder with Tag 0 is inserted
        /// at index 0 of each list, so SelectedIndex 0 means "no value", which
        /// btnSaveCombination_Click relies on through its SelectedIndex &gt; 0 tests. An empty
        /// title falls back to a default label.
        /// </summary>
        public void LoadAttributeDynamic()
        {
            try
            {
                List<ComboBoxItem> Lst1, Lst2, Lst3;
                string S1 = "", S2 = "", S3 = "";
                new SharedDLL.LoadComboBoxes().LoadAttValue(out Lst1, out Lst2, out Lst3, out S1, out S2, out S3);
                Lst1.Insert(0, new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                Lst2.Insert(0, new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                Lst3.Insert(0, new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                // ItemsSource is reset to null before assigning the new list so the combo rebinds
                // even if the same list instance is assigned.
                cmbAttValue1.ItemsSource = null;
                cmbAttValue1.ItemsSource = Lst1;
                cmbAttValue2.ItemsSource = null;
                cmbAttValue2.ItemsSource = Lst2;
                cmbAttValue3.ItemsSource = null;
                cmbAttValue3.ItemsSource = Lst3;
                txbAttValue1.Text = (S1 != "" ? S1 : "صفت اول");
                txbAttValue2.Text = (S2 != "" ? S2 : "صفت دوم");
                txbAttValue3.Text = (S3 != "" ? S3 : "صفت سوم");


            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Adds a combination only when at least one attribute is chosen and both the base price
        /// and last price are filled; otherwise nothing happens. Example: attribute 1 with Tag "7",
        /// base "100" and last "90" gives AttValue1 7, null AttValue2 and AttValue3, and 0 for both
        /// discounts. A parse failure jumps to the catch before Add, so the list and the inputs
        /// stay unchanged.
        /// </summary>
        private void btnSaveCombination_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((cmbAttValue1.SelectedIndex > 0 || cmbAttValue2.SelectedIndex > 0 || cmbAttValue3.SelectedIndex > 0) &&
                         txtBasePrice.Text != "" && txtLastPrice.Text != "")
                {
                    int? a = null;
                    SharedDLL.fld_ControlClass.fld_Product.csCombination c = new SharedDLL.fld_ControlClass.fld_Product.csCombination();
                    c.AttValue1 = (cmbAttValue1.SelectedIndex > 0 ? int.Parse(((cmbAttValue1.SelectedItem as ComboBoxItem).Tag.ToString())) : a);
                    c.AttValue2 = (cmbAttValue2.SelectedIndex > 0 ? int.Parse(((cmbAttValue2.SelectedItem as ComboBoxItem).Tag.ToString())) : a);
                    c.AttValue3 = (cmbAttValue3.SelectedIndex > 0 ? int.Parse(((cmbAttValue3.SelectedItem as ComboBoxItem).Tag.ToString())) : a);
                    c.StrAttValue1 = (cmbAttValue1.SelectedIndex > 0 ? ((cmbAttValue1.SelectedItem as ComboBoxItem).Content.ToString()) : "");
                    c.StrAttValue2 = (cmbAttValue2.SelectedIndex > 0 ? ((cmbAttValue2.SelectedItem as ComboBoxItem).Content.ToString()) : "");
                    c.StrAttValue3 = (cmbAttValue3.SelectedIndex > 0 ? ((cmbAttValue3.SelectedItem as ComboBoxItem).Content.ToString()) : "");
                    c.BasePrice = decimal.Parse((txtBasePrice.Text != "" ? txtBasePrice.Text : "0"));
                    c.LastPrice = decimal.Parse((txtLastPrice.Text != "" ? txtLastPrice.Text : "0"));
                    c.PercentDiscount = decimal.Parse((txtPercentDiscount.Text != "" ? txtPercentDiscount.Text : "0"));
                    c.PriceDiscount = decimal.Parse((txtPriceDiscount.Text != "" ? txtPriceDiscount.Text : "0"));
                    lstcombination.Add(c);

                    // A List does not raise change notifications, so the grid is rebound through
                    // null to show the new row.
                    grdCombination.ItemsSource = null;
                    grdCombination.ItemsSource = lstcombination;
                    // Resets the inputs to their placeholders and blanks after each addition,
                    // ready for the next combination.
                    cmbAttValue1.SelectedIndex = 0;
                    cmbAttValue2.SelectedIndex = 0;
                    cmbAttValue3.SelectedIndex = 0;

                    txtBasePrice.Text = "";
                    txtLastPrice.Text = "";
                    txtPercentDiscount.Text = "";
                    txtPriceDiscount.Text = "";
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Return moves focus forward from the discount percent field without marking the key
        /// handled.
        /// </summary>
        private void txtPercentDiscount_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    GoToNextTab();
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Return moves focus forward from the discount amount field without marking the key
        /// handled.
        /// </summary>
        private void txtPriceDiscount_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    GoToNextTab();
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Removes the selected combination from lstcombination using the grid's index, which
        /// matches because the grid is bound directly to that list. When it was the only row, the
        /// grid is left unbound; otherwise it is rebound to show the shorter list. CancelEdit ends
        /// any pending cell edit around the removal.
        /// </summary>
        private void DeleteRow()
        {
            try
            {
                if (grdCombination.SelectedIndex > -1 && grdCombination.Items.Count == 1)
                {
                    grdCombination.CancelEdit();
                    lstcombination.Remove(lstcombination[grdCombination.SelectedIndex]);
                    grdCombination.CancelEdit();
                    grdCombination.ItemsSource = null;
                }

                else if (grdCombination.SelectedIndex > -1 && grdCombination.Items.Count > 1)
                {
                    grdCombination.CancelEdit();
                    lstcombination.Remove(lstcombination[grdCombination.SelectedIndex]);
                    grdCombination.CancelEdit();
                    grdCombination.ItemsSource = null;
                    grdCombination.ItemsSource = lstcombination;

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Context-menu entry that deletes the selected combination row.
        /// </summary>
        private void MenuDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                DeleteRow();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Computes the discount amount as base * percent / 100, then the last price as base minus
        /// that amount. Example: base 200 and 10 percent give 20 and 180. The amount line must run
        /// first because the last-price line reads the new amount text.
        /// </summary>
        private void txtPercentDiscount_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                txtPriceDiscount.Text = (((decimal.Parse((this.txtBasePrice.Text != "" ? this.txtBasePrice.Text : "0"))) * decimal.Parse((this.txtPercentDiscount.Text != "" ? this.txtPercentDiscount.Text : "0")) / 100)).ToString();
                txtLastPrice.Text = ((decimal.Parse((this.txtBasePrice.Text != "" ? this.txtBasePrice.Text : "0")) - decimal.Parse((this.txtPriceDiscount.Text != "" ? this.txtPriceDiscount.Text : "0")))).ToString();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Derives the percentage from the discount amount as discount * 100 / base. Example:
        /// base 200 and discount 50 give 25. An empty or "0" base is replaced by 1 to avoid
        /// dividing by zero, and an empty discount counts as 0, so a zero discount shows 0 here.
        /// </summary>
        private void txtPriceDiscount_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                txtPercentDiscount.Text = ((decimal.Parse((this.txtPriceDiscount.Text != "" ? this.txtPriceDiscount.Text : "0")) * 100 / decimal.Parse((this.txtBasePrice.Text != "" && this.txtBasePrice.Text != "0" ? this.txtBasePrice.Text : "1")))).ToString();
                // The last price is the base minus the discount amount, with empty fields counted
                // as 0. For example, base 200 and discount 50 give 150.
                txtLastPrice.Text = ((decimal.Parse((this.txtBasePrice.Text != "" ? this.txtBasePrice.Text : "0")) - decimal.Parse((this.txtPriceDiscount.Text != "" ? this.txtPriceDiscount.Text : "0")))).ToString();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void OnPhotoClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                var img = this.PhotosListBox.SelectedItem;


            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Removes the selected photo from PhotosListBox.Items, the same collection
        /// btnSelectImage_Click adds to directly.
        /// </summary>
        private void editPhoto(object sender, RoutedEventArgs e)
        {
            try
            {
                var img = this.PhotosListBox.SelectedItem;


                this.PhotosListBox.Items.Remove(img);
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Lets the user pick a single jpg, jpeg, jpe or png file, converts it through
        /// ConvertImage, adds the bitmap to the photo list and sets Flag. Cancelling the dialog
        /// changes nothing.
        /// </summary>
        private void btnSelectImage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                OpenFileDialog OpenFile = new OpenFileDialog();
                OpenFile.Multiselect = false;
                OpenFile.Filter = "Image files (*.jpg, *.jpeg, *.jpe, *.png) | *.jpg; *.jpeg; *.jpe; *.png";
                if ((bool)(OpenFile.ShowDialog()))
                {
                    BitmapImage bitmap = SharedDLL.fld_ControlClass.classes.csSaveAndRetriveDataBaseImage.ConvertImage(null, OpenFile.FileName);
                    this.PhotosListBox.Items.Add(bitmap);
                    this.Flag = true;
                }
                else
                {
                }

            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// The combo's last item acts as an "add new" entry. Choosing it opens winAddProductModel
        /// modally, reloads the combo, and selects the item whose Tag parses to the returned
        /// idModel. Example: with 5 items, picking index 4 opens the dialog, and a returned id of
        /// 12 selects the item tagged 12; an id of 0 falls back to index 0.
        /// </summary>
        private void cmbModel_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbModel.SelectedIndex == cmbModel.Items.Count - 1)
                {
                    // Resetting to 0 before the dialog keeps the "add new" entry from staying
                    // selected.
                    cmbModel.SelectedIndex = 0;
                    winAddProductModel AddnewModel = new winAddProductModel(lstModel);
                    AddnewModel.ShowDialog();
                    LoadcmbModel();
                    if (AddnewModel.idModel != 0)
                    {
                        cmbModel.SelectedItem = ((cmbModel.ItemsSource as List<ComboBoxItem>).Where(w => Int32.Parse(w.Tag.ToString()) == AddnewModel.idModel).FirstOrDefault());
                    }
                    else
                        cmbModel.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Uses the same "last item adds a new entry" pattern as cmbModel_DropDownClosed, with
        /// winAddProductDesign and idDesign.
        /// </summary>
        private void cmbDesign_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbDesign.SelectedIndex == cmbDesign.Items.Count - 1)
                {
                    cmbDesign.SelectedIndex = 0;
                    winAddProductDesign AddnewDesign = new winAddProductDesign(lstDesign);
                    AddnewDesign.ShowDialog();
                    LoadcmbDesign();
                    if (AddnewDesign.idDesign != 0)
                    {
                        cmbDesign.SelectedItem = ((cmbDesign.ItemsSource as List<ComboBoxItem>).Where(w => Int32.Parse(w.Tag.ToString()) == AddnewDesign.idDesign).FirstOrDefault());
                    }
                    else
                        cmbDesign.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        #endregion
    }
}
