/*
 * Lets the user edit the sale prices of one product, one row per price title, in a grid, and add
 * or delete titles. The constructor stores the product ID and calls Load, which fills the shared
 * list lstfiproduct and binds it to the grid. Save adds a title and reloads the grid.
 * Save-and-close turns every grid row into a SubSaleFiProduct and saves them as one batch.
 * Pressing Enter in the rate box changes the prices in that same in-memory list, and nothing
 * reaches the database until save-and-close runs.
 */
using AccountingDataContext;
using DataBase.Class;
using DataBase.SaveToDatabase;
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using System.Linq;
using Design.Classes;
using SharedDLL.AsanMessageBox;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    public partial class winFeeSale : Window
    {
        /// <summary>
        /// Set once in the constructor; it keys every load, title save, price save and delete in
        /// this window.
        /// </summary>
        int ProductID = 0;
        csLanguageManage Lang = new csLanguageManage();
        ClassUserOptions UserOprionDb = new ClassUserOptions();
        /// <summary>
        /// Backs the grid: Load replaces it and txtRate_KeyUp edits its rows in place, so the grid
        /// and this field refer to the same objects.
        /// </summary>
        List<SharedDLL.fld_ControlClass.Product.csFeeSale> lstfiproduct = new List<SharedDLL.fld_ControlClass.Product.csFeeSale>();
        public winFeeSale(int _ProductID, string productname)
        {
            // Assigned before Load below, which reads it.
            ProductID = _ProductID;

            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);


            // Copied from the main window's static reference so this dialog matches the
            // application's current font settings.
            FontFamily = StaticVariable.mainWindows.FontFamily;
            FontSize = StaticVariable.mainWindows.FontSize;

            txbHeader.Text = " قیمت فروش " + productname;
            shortcutKey();
            Load(ProductID);
        }
        void shortcutKey()
        {
            try
            {
                // Shows the shared save-and-close shortcut text next to the button;
                // Window_PreviewKeyDown resolves the same shortcut through KeyboardShortcut.
                txbSaveClose.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSave;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void Load(int ProductID)
        {
            try
            {
                bool _hasUseOption = false;
                // The returned list becomes the grid's data; the flag filled through ref is not
                // read afterwards.
                lstfiproduct = UserOprionDb.PeoductUserOprionFeeShow(5, 2, ProductID, ref _hasUseOption);


                // Ends any open cell edit before the source is swapped, so a half-typed value is
                // not carried over to the reloaded rows.
                grdFeeSaleProduct.CancelEdit();
                grdFeeSaleProduct.ItemsSource = null;
                grdFeeSaleProduct.ItemsSource = lstfiproduct;


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // An empty title makes the button do nothing; a saved title shows up only through
                // the reload that follows a positive row count.
                if (txttitle.Text != "")
                {
                    int row = new InsertEditProduct().saveFeeSaleTitle(ProductID, txttitle.Text, chkAll.IsChecked);
                    if (row > 0)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.ExceededTheAmountEnteredForSale", "اطلاعات با موفقیت ذخیره شد"), Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        Load(ProductID);
                        grdFeeSaleProduct.UpdateLayout();
                    }
                }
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
                Close();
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
                if (grdFeeSaleProduct != null)
                {
                    // Reads the grid's source rather than the field, but both refer to the same
                    // list; each row keeps its title ID so the saved prices stay linked to their
                    // titles.
                    List<SubSaleFiProduct> lstsubsale = new List<SubSaleFiProduct>();
                    foreach (SharedDLL.fld_ControlClass.Product.csFeeSale row in grdFeeSaleProduct.ItemsSource as List<SharedDLL.fld_ControlClass.Product.csFeeSale>)
                    {
                        SubSaleFiProduct _newItemUserOption = new SubSaleFiProduct
                        {
                            SubSaleFiProduct_Product_ID = ProductID,
                            SubSaleFiProduct_SaleFi = row.Fee_SaleFi,
                            SubSaleFiProduct_Title = row.Fee_Description,
                            SubSaleFiProduct_TitleID = row.Title_ID,
                        };
                        lstsubsale.Add(_newItemUserOption);
                    }

                    // The window closes only when the save reports at least one affected row;
                    // otherwise it stays open with the edits intact.
                    int row2 = new InsertEditProduct().saveFeeSalePrice(ProductID, lstsubsale);
                    if (row2 > 0)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.ExceededTheAmountEnteredForSale", "اطلاعات با موفقیت ذخیره شد"), Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);

                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        void changeFocuse()
        {
            try
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = System.Windows.Input.Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Escape)
                {
                    this.Close();
                }
                else
                {
                    // getKey sets the static KeyOperation that the switch reads, so the result is
                    // shared state, not a return value.
                    SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);
                    switch (SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation)
                    {
                        case SharedDLL.fld_ControlClass.classes.KeyOperationM.SaveClose:
                            // Moves focus out of the active cell first, so an open cell editor
                            // gives up its value to the bound row before the save reads the rows.
                            changeFocuse();
                            btnSaveClose_Click(sender, e);
                            break;

                        default:

                            break;
                    }
                }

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
        private void DeleteRow()
        {

            try
            {

                // A selected row is required; SelectedIndex is -1 when nothing is selected.
                if (grdFeeSaleProduct.SelectedIndex > -1 && grdFeeSaleProduct.Items.Count > 0)
                {



                    // The selected row is cast to csFeeSale, the type the grid is bound to.
                    // The delete is keyed by product and title text.
                    bool res = new InsertEditProduct().DeleteFeeSalePrice(ProductID, (grdFeeSaleProduct.SelectedItem as SharedDLL.fld_ControlClass.Product.csFeeSale).Fee_Description);
                    if (res)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.ExceededTheAmountEnteredForSale", "حذف با موفقیت انجام شد"), Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        Load(ProductID);
                        grdFeeSaleProduct.UpdateLayout();
                    }

                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                grdFeeSaleProduct.Focus();
                grdFeeSaleProduct.SelectedIndex = 0;
                // The price column is found by its header text, so renaming that header in XAML
                // makes FirstOrDefault return null and leaves no column for the cell; Items[0]
                // needs at least one row, or the catch handles the throw.
                grdFeeSaleProduct.CurrentCell = new DataGridCellInfo(grdFeeSaleProduct.Items[0], grdFeeSaleProduct.Columns.Where(w => w.Header.ToString() == "مبلغ فروش").FirstOrDefault());
                grdFeeSaleProduct.Focus();
                grdFeeSaleProduct.BeginEdit();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void grdFeeSaleProduct_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Marks the event handled so the grid's selection changes do not bubble to parent
            // elements.
            e.Handled = true;
        }

        private void grdFeeSaleProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.Key == Key.Return)
                {
                    int selindex = grdFeeSaleProduct.SelectedIndex;
                    // The last row is excluded; for other rows the current cell goes back to the
                    // price column of the selected row and reopens it for editing.
                    if (selindex < grdFeeSaleProduct.Items.Count - 1)
                    {
                        grdFeeSaleProduct.CurrentCell = new DataGridCellInfo(grdFeeSaleProduct.Items[selindex], grdFeeSaleProduct.Columns.Where(w => w.Header.ToString() == "مبلغ فروش").FirstOrDefault());
                        grdFeeSaleProduct.Focus();
                        grdFeeSaleProduct.BeginEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void txtRate_KeyUp(object sender, KeyEventArgs e)
        {
            if(e.Key == Key.Return)
            {
                int persent = 0;
                if(int.TryParse(txtRate.Text, out persent))
                {
                    foreach(var row in lstfiproduct)
                    {
                        // Adds persent percent and then rounds to the nearest multiple of 10000,
                        // with ties rounded the Math.Round default way. For example, 123000 at 10
                        // gives 135300, then 13.53, then 14, then 140000. A null price becomes 0,
                        // and a negative value lowers prices.
                        row.Fee_SaleFi = Math.Round(((row.Fee_SaleFi ?? 0) + ((persent * (row.Fee_SaleFi ?? 0)) / 100))/10000) * 10000;
                    }
                    // Setting null first is needed because assigning the same list instance again
                    // would not make the grid refresh.
                    grdFeeSaleProduct.ItemsSource = null;
                    grdFeeSaleProduct.ItemsSource = lstfiproduct;
                }

            }
        }
    }
}
